/*
 * Carries OFF_Id, REG_Id and ShowCustomerCurrency with no logic; unlike the time-period
 * parameters, it holds no date range.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Utility.Enums;
using Microsoft.AspNetCore.Http;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class SalesLedgerGetPaymentListParameter
    {
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
        public bool ShowCustomerCurrency { get; set; }
    }
}
