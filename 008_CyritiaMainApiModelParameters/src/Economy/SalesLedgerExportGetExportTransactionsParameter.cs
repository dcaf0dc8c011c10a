/*
 * Fetches the transactions of one sales ledger export, SLE_Id, within OFF_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class SalesLedgerExportGetExportTransactionsParameter
    {
        public int OFF_Id { get; set; }
        public int SLE_Id { get; set; }
    }
}
