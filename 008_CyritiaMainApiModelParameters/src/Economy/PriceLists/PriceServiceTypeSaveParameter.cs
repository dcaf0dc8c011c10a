/*
 * Flat property bag for PST_ settings: Int32 ids, code, name and description strings, colour
 * values, many Boolean switches, nullable times and counts, ParentId_Transport and a mod object.
 * It holds no logic, so any rule tying the switches together must live in the code that reads it.
 */
using System;
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceServiceTypeSaveParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PST_Id { get; set; }
		public Int32 SEL_Id { get; set; }
		public Int32 DLC_Id { get; set; }
		public Int32 PTS_Id { get; set; }
		public Int32 PDS_Id { get; set; }
		public Int32 WCA_Id { get; set; }
		public Int32 ROG_Id { get; set; }
		public Int32 HSE_Id { get; set; }
		public Int32 PCA_Id_FreightBill { get; set; }
		public Int32 PCA_Id_PackageId { get; set; }
		public String PST_Code { get; set; }
		public String PST_Name { get; set; }
		public String PST_Descr { get; set; }
		public Int32 PST_Color { get; set; }
		public Int32 PST_BackgroundColor { get; set; }
		public Boolean PST_AvailInternet { get; set; }
		public Boolean PST_DisallowSaveOrderWithoutPriceOnInternet { get; set; }
		/// <summary>
		/// PST_EarliestSMSTime and PST_LatestSMSTime are nullable NodaTime LocalTime values, and
		/// each can be null on its own.
		/// </summary>
		public LocalTime? PST_EarliestSMSTime { get; set; }
		public LocalTime? PST_LatestSMSTime { get; set; }
		public Boolean PST_AutoDispatchEnabled { get; set; }
		public Boolean PST_AutoDispatchSingleLeg { get; set; }
		public Boolean PST_OffTimeIntermediate { get; set; }
		public Boolean PST_OffTimePickup { get; set; }
		public Boolean PST_OffTimeDelivery { get; set; }
		/// <summary>
		/// These three are Boolean?, so each has a null state separate from false, unlike the plain
		/// Boolean switches around them.
		/// </summary>
		public Boolean? PST_ValidOrder { get; set; }
		public Boolean? PST_ReadyForInvoicing { get; set; }
		public Boolean? PST_NotToBeInvoiced { get; set; }
		public Boolean PST_ConstructionService { get; set; }
		public Boolean PST_UsePriceServiceVehicle { get; set; }
		public Boolean PST_SkipApprovalForChanges { get; set; }
		public Boolean PST_NoAutoConsolidation { get; set; }
		public Boolean PST_NoAutoConsignment { get; set; }
		public Boolean PST_NoLoadInDispatchScanningOnly { get; set; }
		public Boolean PST_TollCalculationEnabled { get; set; }
		public Boolean PST_TollGroupCosts { get; set; }
		public Boolean PST_TollLocalCurrency { get; set; }
		public Boolean PST_TollConsiderVehicleDimensions { get; set; }
		public Boolean PST_TollCalculateRoundTrip { get; set; }
		public Boolean PST_AllowToRecalculateETAAutomatically { get; set; }
		public Boolean PST_AllowToRecalculateRouteAutomatically { get; set; }
		/// <summary>
		/// Nullable seconds values: null leaves them unset, which is different from an explicit 0.
		/// </summary>
		public int? PST_ServiceTimeFirstStopSeconds { get; set; }
		public int? PST_ServiceTimeAdditionalStopSeconds { get; set; }
		public Int32 ParentId_Transport { get; set; }
		/// <summary>
		/// mod is null until assigned and is not kept in step with the flat PST_ fields.
		/// </summary>
		public Cyritia.Main.Model.PriceServiceType mod { get; set; }
	}
}
