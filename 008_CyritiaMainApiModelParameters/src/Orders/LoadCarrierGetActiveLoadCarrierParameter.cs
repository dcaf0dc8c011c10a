/*
 * Holds OFF_Id, the string LCA_ReferenceId and a FromDate, which is DateTime.MinValue if unset.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class LoadCarrierGetActiveLoadCarrierParameter
    {
        public int OFF_Id { get; set; }
        public string LCA_ReferenceId { get; set; }
        public DateTime FromDate { get; set; }
    }
}
