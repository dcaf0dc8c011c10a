/*
 * Pairs OFF_Id with SBI_Id as two settable ints, each zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class SalesLedgerExportGetCreditNoteAdditionsParameter
    {
        public int OFF_Id { get; set; }
        public int SBI_Id { get; set; }
    }
}
