/*
 * Holds OFF_Id, REG_Id, a DateFrom–DateTo range, Invoices, Payments and CreditNotes flags and
 * ShowCustomerCurrency, the same eight members as SalesLedgerGetLedgerParameter and
 * SalesLedgerGetAccountParameter; unset flags are false.
 */
using System;
using Cyritia.Main.Model;
using Cyritia.Main.Utility.Enums;
using Microsoft.AspNetCore.Http;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class SalesLedgerGetTransactionsParameter
    {
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public bool Invoices { get; set; }
        public bool Payments { get; set; }
        public bool CreditNotes { get; set; }
        public bool ShowCustomerCurrency { get; set; }
    }
}
