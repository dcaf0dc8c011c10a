/*
 * Lists invoices for region REG_Id between DateFrom and DateTo, with a ShowCustomerCurrency
 * switch.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class SalesLedgerGetInvoiceListTimePeriodParameter
    {
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public bool ShowCustomerCurrency { get; set; }
    }
}
