/*
 * Carries OFF_Id, REG_Id and a ShowCustomerCurrency flag, the same three members as
 * SalesLedgerGetPaymentListParameter and SalesLedgerGetSupplierBillListParameter.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Utility.Enums;
using Microsoft.AspNetCore.Http;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class SalesLedgerGetInvoiceListParameter
    {
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
        public bool ShowCustomerCurrency { get; set; }
    }
}
