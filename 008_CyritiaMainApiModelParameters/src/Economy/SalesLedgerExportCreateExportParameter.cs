/*
 * Mirrors SalesLedgerExportCheckCreateExportParameter member for member, with the same names and
 * types, so values can be copied across field by field without conversion.
 */
using NodaTime;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class SalesLedgerExportCreateExportParameter
    {
        public int OFF_Id { get; set; }
        public int SLE_REG_Id { get; set; }
        public int SLE_USR_Id { get; set; }
        public bool SLE_Invoices { get; set; }
        public bool SLE_Payments { get; set; }
        public bool SLE_CreditNotes { get; set; }
        public LocalDate SLE_UntilDate { get; set; }
    }
}
