/*
 * Gathers search options: OFF_Id, a CollectionFreightCheck.SearchMode value, a search string, a
 * DateFrom to DateTo range and two include flags.
 */
using Cyritia.Main.Model.Orders;
using System;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class CollectionFreightCheckGetAllParameter
    {
        public int OFF_Id { get; set; }
        public CollectionFreightCheck.SearchMode Mode { get; set; }
        public string SearchString { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        /// <summary>
        /// Both include flags default to false when omitted.
        /// </summary>
        public bool IncludeCreated { get; set; }
        public bool IncludeInvoiced { get; set; }
    }
}
