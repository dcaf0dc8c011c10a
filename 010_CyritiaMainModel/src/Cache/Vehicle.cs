/*
 * Cache item for one vehicle row: reference ids, capacities, emission and routing data, time
 * factors and a change stamp. The row constructor and Load both run LoadAsSearchResult, which
 * reads every column by name. Code and Name come from VHC_Number and VHC_Name, and OFF_Id, Id and
 * IsActive are inherited members set there. Nullable properties are filled through Util helpers.
 * Non-nullable ones mostly use direct casts, which need a present, non-null value of the exact
 * type.
 */
using Newtonsoft.Json;
using NodaTime;
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class Vehicle : CacheItemModelBase
    {
        public int VHC_VHT_Id { get; set; }

        public int VHC_PVT_Id { get; set; }

        public int VHC_SUP_Id { get; set; }

        public int VHC_RPS_Id { get; set; }

        public int VHC_REG_Id { get; set; }

        public int VHC_FEG_Id { get; set; }

		public int VHC_CEG_Id { get; set; }

		public int VHC_FUE_Id { get; set; }

		/// <summary>
		/// As a bool?, this can be true, false or have no value.
		/// </summary>
		public bool? VHC_NoFuelExtra { get; set; }

        public bool? VHC_NoCurrencyExtra { get; set; }

        public bool VHC_AllowToRecalculateETAAutomatically { get; set; }

        public bool VHC_AllowToRecalculateRouteAutomatically { get; set; }

		public string VHC_Descr { get; set; }

        public string VHC_RegNo { get; set; }

		public decimal? VHC_Volume { get; set; }

		public decimal? VHC_Area { get; set; }

		public decimal? VHC_Weight { get; set; }

		public decimal? VHC_LoadMeter { get; set; }

		public decimal? VHC_ExtraDimension1 { get; set; }

		public decimal? VHC_ExtraDimension2 { get; set; }

		public decimal? VHC_ExtraDimension3 { get; set; }

		public decimal? VHC_ExtraDimension4 { get; set; }

		public decimal? VHC_ExtraDimension5 { get; set; }

		public decimal? VHC_Cost { get; set; }

		public string VHC_EmissionClass { get; set; }

		public decimal? VHC_EmissionGramPerKM { get; set; }

		public decimal? VHC_FuelConsumption { get; set; }

		public decimal? VHC_EmissionPricingWeightCapacity { get; set; }

        public decimal? VHC_RoutingFallbackLocationLongitude { get; set; }

        public decimal? VHC_RoutingFallbackLocationLatitude { get; set; }

        public decimal? VHC_RoutingHomeLocationLatitude { get; set; }

        public decimal? VHC_RoutingHomeLocationLongitude { get; set; }

		public int VHC_StayTime { get; set; }

		public bool VHC_CostMandatory { get; set; }

		public decimal VHC_ServiceTimeFactor { get; set; }

		public decimal VHC_DrivingTimeFactor { get; set; }

        public bool VHC_SkipApproval { get; set; }

        /// <summary>
        /// Read straight from VHC_Changed as a DateTime; this class does no time zone conversion.
        /// </summary>
        public DateTime VHC_Changed { get; set; }

        /// <summary>
        /// Leaves every property at its default: nullable members start as null and the ints and
        /// decimals at zero.
        /// </summary>
        public Vehicle()
        {

        }

        public Vehicle(DataRow dr) 
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["VHC_Id"];
			// The type id is the only foreign key cast directly, so a null VHC_VHT_Id throws
			// InvalidCastException, while the seven ids after it go through Util.
			VHC_VHT_Id = (int)dr["VHC_VHT_Id"];
            VHC_PVT_Id = Util.CheckForNullInteger(dr["VHC_PVT_Id"]);
            VHC_SUP_Id = Util.CheckForNullInteger(dr["VHC_SUP_Id"]);
            VHC_RPS_Id = Util.CheckForNullInteger(dr["VHC_RPS_Id"]);
            VHC_REG_Id = Util.CheckForNullInteger(dr["VHC_REG_Id"]);
            VHC_FEG_Id = Util.CheckForNullInteger(dr["VHC_FEG_Id"]);
            VHC_CEG_Id = Util.CheckForNullInteger(dr["VHC_CEG_Id"]);
            VHC_FUE_Id = Util.CheckForNullInteger(dr["VHC_FUE_Id"]);
            VHC_NoFuelExtra = Util.CheckForNullableBool(dr["VHC_NoFuelExtra"]);
            VHC_NoCurrencyExtra = Util.CheckForNullableBool(dr["VHC_NoCurrencyExtra"]);
            VHC_AllowToRecalculateETAAutomatically = (bool)dr["VHC_AllowToRecalculateETAAutomatically"];
            VHC_AllowToRecalculateRouteAutomatically = (bool)dr["VHC_AllowToRecalculateRouteAutomatically"];
            // The inherited Code takes the vehicle number; there is no VHC_Code column read here.
            Code = (string)dr["VHC_Number"];
            Name = (string)dr["VHC_Name"];
			VHC_Descr = (string)dr["VHC_Descr"];
            VHC_RegNo = (string)dr["VHC_RegNo"];
			// Capacity, cost and emission figures are nullable decimals filled through Util rather
			// than unboxed; VHC_EmissionClass is the one exception and is cast as a string.
			VHC_Volume = Util.CheckForNullableDecimal(dr["VHC_Volume"]);
			VHC_Area = Util.CheckForNullableDecimal(dr["VHC_Area"]);
			VHC_Weight = Util.CheckForNullableDecimal(dr["VHC_Weight"]);
			VHC_LoadMeter = Util.CheckForNullableDecimal(dr["VHC_LoadMeter"]);
			VHC_ExtraDimension1 = Util.CheckForNullableDecimal(dr["VHC_ExtraDimension1"]);
			VHC_ExtraDimension2 = Util.CheckForNullableDecimal(dr["VHC_ExtraDimension2"]);
			VHC_ExtraDimension3 = Util.CheckForNullableDecimal(dr["VHC_ExtraDimension3"]);
			VHC_ExtraDimension4 = Util.CheckForNullableDecimal(dr["VHC_ExtraDimension4"]);
			VHC_ExtraDimension5 = Util.CheckForNullableDecimal(dr["VHC_ExtraDimension5"]);
			VHC_Cost = Util.CheckForNullableDecimal(dr["VHC_Cost"]);
			VHC_EmissionClass = (string)dr["VHC_EmissionClass"];
			VHC_EmissionGramPerKM = Util.CheckForNullableDecimal(dr["VHC_EmissionGramPerKM"]);
			VHC_FuelConsumption = Util.CheckForNullableDecimal(dr["VHC_FuelConsumption"]);
			VHC_EmissionPricingWeightCapacity = Util.CheckForNullableDecimal(dr["VHC_EmissionPricingWeightCapacity"]);
			// The fallback and home coordinates are four independent decimal? values, so
			// assignment order here has no effect on the result.
			VHC_RoutingFallbackLocationLongitude = Util.CheckForNullableDecimal(dr["VHC_RoutingFallbackLocationLongitude"]);
			VHC_RoutingFallbackLocationLatitude = Util.CheckForNullableDecimal(dr["VHC_RoutingFallbackLocationLatitude"]);
			VHC_RoutingHomeLocationLongitude = Util.CheckForNullableDecimal(dr["VHC_RoutingHomeLocationLongitude"]);
			VHC_RoutingHomeLocationLatitude = Util.CheckForNullableDecimal(dr["VHC_RoutingHomeLocationLatitude"]);
			// VHC_StayTime through VHC_Changed are direct casts; the two factors must unbox as
			// decimal exactly, so a float column would throw.
			VHC_StayTime = (int)dr["VHC_StayTime"];
			VHC_CostMandatory = (bool)dr["VHC_CostMandatory"];
            VHC_ServiceTimeFactor = (decimal)dr["VHC_ServiceTimeFactor"];
			VHC_DrivingTimeFactor = (decimal)dr["VHC_DrivingTimeFactor"];
			VHC_SkipApproval = (bool)dr["VHC_SkipApproval"];
			IsActive = (bool)dr["VHC_Active"];
			VHC_Changed = (DateTime)dr["VHC_Changed"];
		}

        /// <summary>
        /// Forwards to LoadAsSearchResult; both read the same columns.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
