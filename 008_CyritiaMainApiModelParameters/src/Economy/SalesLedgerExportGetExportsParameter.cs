/*
 * Lists the sales ledger exports of one region, REG_Id, within OFF_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class SalesLedgerExportGetExportsParameter
    {
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
    }
}
