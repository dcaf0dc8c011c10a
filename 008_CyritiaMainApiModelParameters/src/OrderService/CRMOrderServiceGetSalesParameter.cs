/*
 * Holds a dateFrom to dateTo window, customer code and region name strings, and grouping switches;
 * both dates read DateTime.MinValue if left unset.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.OrderService
{
    public class CRMOrderServiceGetSalesParameter
    {
        public int OFF_Id { get; set; }
        public DateTime dateFrom { get; set; }
        public DateTime dateTo { get; set; }
        public string CUS_CustomerCode { get; set; }
        public string REG_Name { get; set; }
        /// <summary>
        /// groupByPeriod is free text while the other switches are bools, so its accepted values
        /// are not constrained by this type.
        /// </summary>
        public string groupByPeriod { get; set; }
        public bool groupByCustomerCode { get; set; }
        public bool groupByServiceType { get; set; }
        public bool groupByVehicleType { get; set; }
        public bool groupByRegion { get; set; }
    }
}
