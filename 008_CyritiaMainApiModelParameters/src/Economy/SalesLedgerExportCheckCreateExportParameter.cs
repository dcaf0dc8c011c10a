/*
 * Settable property bag with the same seven members as SalesLedgerExportCreateExportParameter and
 * no logic of its own, so unset ints stay 0, the three flags false and SLE_UntilDate at
 * default(LocalDate).
 */
using NodaTime;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class SalesLedgerExportCheckCreateExportParameter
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
