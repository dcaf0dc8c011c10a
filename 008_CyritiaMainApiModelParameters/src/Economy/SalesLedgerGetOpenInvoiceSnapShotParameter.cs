/*
 * Holds OFF_Id, REG_Id, a single DateTo with no start date, and two flags, ShowCustomerCurrency
 * and ExpiredOnly, both false unless set.
 */
using System;
using Cyritia.Main.Model;
using Cyritia.Main.Utility.Enums;
using Microsoft.AspNetCore.Http;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class SalesLedgerGetOpenInvoiceSnapShotParameter
    {
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
        public DateTime DateTo { get; set; }
        public bool ShowCustomerCurrency { get; set; }
        public bool ExpiredOnly { get; set; }
    }
}
