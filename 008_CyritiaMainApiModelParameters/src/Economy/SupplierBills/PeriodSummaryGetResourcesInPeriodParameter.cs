/*
 * Holds OFF_Id and a startDate–endDate range as System.DateTime values, each defaulting to
 * DateTime.MinValue.
 */
using System;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class PeriodSummaryGetResourcesInPeriodParameter
    {
        public int OFF_Id { get; set; }
        public DateTime startDate { get; set; }
        public DateTime endDate { get; set; }
    }
}
