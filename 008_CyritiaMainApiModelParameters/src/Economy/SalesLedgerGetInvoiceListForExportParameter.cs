/*
 * Carries OFF_Id, SLE_Id and ShowCustomerCurrency, matching the payment and supplier-bill export
 * list parameters in shape.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class SalesLedgerGetInvoiceListForExportParameter
    {
        public int OFF_Id { get; set; }
        public int SLE_Id { get; set; }
        public bool ShowCustomerCurrency { get; set; }
    }
}
