/*
 * Search request that combines six integers, three nullable strings and a non-nullable DateFrom
 * and DateTo pair, which defaults to DateTime.MinValue when not assigned.
 */
using Cyritia.Main.Model;
using System;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class PodSearchParameter
    {
        public int OFF_Id { get; set; }
        public string? Mode { get; set; }
        public int EMP_Id { get; set; }
        public int VHC_Id { get; set; }
        public int SCO_Id { get; set; }
        public int SUP_Id { get; set; }
        public string? SearchString { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        /// <summary>
        /// TimeLeft is a plain integer, and this type gives it no unit or range.
        /// </summary>
        public int TimeLeft { get; set; }
        /// <summary>
        /// This is a single nullable string, not a collection, so it is null when the caller leaves
        /// it out.
        /// </summary>
        public string? ShipmentIds { get; set; }
    }
}
