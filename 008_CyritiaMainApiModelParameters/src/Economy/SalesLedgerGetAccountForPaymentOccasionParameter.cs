/*
 * Carries OFF_Id, POC_Id and a ShowCustomerCurrency flag that is false unless set.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class SalesLedgerGetAccountForPaymentOccasionParameter
    {
        public int OFF_Id { get; set; }
        public int POC_Id { get; set; }
        public bool ShowCustomerCurrency { get; set; }
    }
}
