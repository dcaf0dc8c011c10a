/*
 * Holds one shipment row of a driver summary: From and To address text, names, Earliest/Latest and
 * logged times, and money figures, all read by Load from one DataRow. Text and money columns are
 * cast directly and must be non-null, while dates and times go through Util helpers. Times that
 * may be absent are nullable; the Earliest/Latest pickup and delivery times are plain DateTime.
 * AddServices starts as an empty list, and Load does not fill it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NodaTime;
using Cyritia.Main.Utility;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Model.DriverSummary
{
    public class Shipment : ModelBase
	{
		public int SHI_Id = 0;
		public int DEL_Id = 0;
        /// <summary>
        /// The From and To groups carry the same seven address parts, read from columns with the
        /// matching From or To suffix.
        /// </summary>
        public string ADR_AddrLine1From;        
        public string ADR_AddrLine2From;
        public string ADR_AddrLine3From;
        public string ADR_StreetFrom;
        public string ADR_StreetNoFrom;
        public string ADR_ZipCodeFrom;
        public string ADR_CityFrom;
        public string ADR_AddrLine1To;
        public string ADR_AddrLine2To;
        public string ADR_AddrLine3To;
        public string ADR_StreetTo;
        public string ADR_StreetNoTo;
        public string ADR_ZipCodeTo;
        public string ADR_CityTo;
		public string PST_Name;      // Delivery stage
		public string PVT_Name;      // Vehicle
		public string STS_Name;      // Order state
		public string DEL_FreightBill;   // Freight bill
		/// <summary>
		/// DEL_OrderDate and the non-nullable DateTime fields start at their struct defaults (new
		/// DateTime() is DateTime.MinValue) until Load replaces them.
		/// </summary>
		public LocalDate DEL_OrderDate = new LocalDate();    // Order date
		public DateTime WSE_StartTimeDate = new DateTime();     // Work schedule entry start time
        public LocalDate? SHI_ShipmentDate = null;    // Shipment date
		public DateTime SHI_EarliestPickupDateTime = new DateTime();     // Shipment earliest time
		public DateTime SHI_LatestPickupDateTime = new DateTime();       // Shipment latest time
		public DateTime SHI_EarliestDeliveryDateTime = new DateTime(); // Shipment earliest time
        public DateTime SHI_LatestDeliveryDateTime = new DateTime();   // Shipment latest time
		public DateTime? SHI_LogPickupTime = null;      // Shipment pickup time
		public DateTime? SHI_LogDeliveryTime = null;    // Shipment delivery time
		public decimal Cost = 0;                        // Cost
		public decimal CostAddService = 0;              // Cost Add Service
		public decimal CostFuelExtra = 0;               // Cost Fuel Extra
		public decimal ResourceValue = 0;               // Value
		public decimal ResourceValueAddService = 0;     // Value Add Services
		public decimal ResourceValueFuelExtra = 0;      // Value Fuel Extra
		public decimal OrderIncome = 0;					// Order Income
		/// <summary>
		/// Starts as an empty list, so a fresh instance can be enumerated or added to without a
		/// null check; neither load method touches it.
		/// </summary>
		public List<AddService> AddServices { get; set; } = new List<AddService>();

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id                      = (int)dr["OFF_Id"];
        }

        /// <summary>
        /// Every column from OFF_Id to OrderIncome, plus Percentage, must be in the row. The direct
        /// casts throw InvalidCastException on DBNull or on any boxed type other than the one
        /// named.
        /// </summary>
        public void Load(DataRow dr)
        {
			OFF_Id = (int)dr["OFF_Id"];
			SHI_Id = (int)dr["SHI_Id"];
			DEL_Id = (int)dr["DEL_Id"];
			ADR_AddrLine1From = (string)dr["ADR_AddrLine1From"];
			ADR_AddrLine2From = (string)dr["ADR_AddrLine2From"];
			ADR_AddrLine3From = (string)dr["ADR_AddrLine3From"];
			ADR_StreetFrom = (string)dr["ADR_StreetFrom"];
			ADR_StreetNoFrom = (string)dr["ADR_StreetNoFrom"];
			ADR_ZipCodeFrom = (string)dr["ADR_ZipCodeFrom"];
			ADR_CityFrom = (string)dr["ADR_CityFrom"];
			ADR_AddrLine1To = (string)dr["ADR_AddrLine1To"];
			ADR_AddrLine2To = (string)dr["ADR_AddrLine2To"];
			ADR_AddrLine3To = (string)dr["ADR_AddrLine3To"];
			ADR_StreetTo = (string)dr["ADR_StreetTo"];
			ADR_StreetNoTo = (string)dr["ADR_StreetNoTo"];
			ADR_ZipCodeTo = (string)dr["ADR_ZipCodeTo"];
			ADR_CityTo = (string)dr["ADR_CityTo"];
			PST_Name = (string)dr["PST_Name"];
			PVT_Name = (string)dr["PVT_Name"];
			STS_Name = (string)dr["STS_Name"];
            DEL_FreightBill = (string)dr["DEL_FreightBill"];
            // DEL_OrderDate becomes a NodaTime LocalDate, a date with no time of day, while the
            // schedule and Earliest/Latest times stay DateTime values.
            DEL_OrderDate = Util.CheckForNullLocalDate(dr["DEL_OrderDate"]);
			WSE_StartTimeDate = Util.CheckForNullDate(dr["WSE_StartTimeDate"]);
			// SHI_ShipmentDate is a LocalDate? read through the nullable helper, unlike
			// DEL_OrderDate, so it is the only date here that can hold no value.
			SHI_ShipmentDate = Util.CheckForNullableLocalDate(dr["SHI_ShipmentDate"]);
			SHI_EarliestPickupDateTime = Util.CheckForNullDate(dr["SHI_EarliestPickupDateTime"]);
			SHI_LatestPickupDateTime = Util.CheckForNullDate(dr["SHI_LatestPickupDateTime"]);
			SHI_EarliestDeliveryDateTime = Util.CheckForNullDate(dr["SHI_EarliestDeliveryDateTime"]);
			SHI_LatestDeliveryDateTime = Util.CheckForNullDate(dr["SHI_LatestDeliveryDateTime"]);
			// Only the two logged times are DateTime?; the four Earliest/Latest times above cannot
			// be null.
			SHI_LogPickupTime = Util.CheckForNullableDate(dr["SHI_LogPickupTime"]);
			SHI_LogDeliveryTime = Util.CheckForNullableDate(dr["SHI_LogDeliveryTime"]);
			Cost = (decimal)dr["Cost"];
			CostAddService = (decimal)dr["CostAddService"];
			CostFuelExtra = (decimal)dr["CostFuelExtra"];
			ResourceValue = (decimal)dr["ResourceValue"];
			ResourceValueAddService = (decimal)dr["ResourceValueAddService"];
			ResourceValueFuelExtra = (decimal)dr["ResourceValueFuelExtra"];
			OrderIncome = (decimal)dr["OrderIncome"];
			Percentage = (decimal)dr["Percentage"];
        }

        /// <summary>
        /// Declared after Load but set by it from the Percentage column, which must hold a non-null
        /// decimal.
        /// </summary>
        public decimal Percentage { get; set; }
    }
}
