/*
 * Holds OFF_Id, REG_Id and a DateFrom–DateTo range as System.DateTime values, which default to
 * DateTime.MinValue.
 */
using System;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class SalesLedgergetActualPaymentDaysParameter
    {
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
    }
}
