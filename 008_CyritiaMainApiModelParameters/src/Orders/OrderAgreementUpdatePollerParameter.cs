/*
 * Holds OFF_Id, EDT_Id, an error email count and two nullable times, so either time can be left
 * empty as null.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementUpdatePollerParameter
    {
        public int OFF_Id { get; set; }
        public int EDT_Id { get; set; }
        public int EDT_PollerLatestErrorEmailCount { get; set; }
        public DateTime? EDT_PollerLatestErrorEmailTime { get; set; }
        public DateTime? EDT_LatestPollTime { get; set; }
    }
}
