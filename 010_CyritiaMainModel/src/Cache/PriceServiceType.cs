/*
 * Caches one price service type row as typed properties filled from a DataRow. The DataRow
 * constructor calls Load, which forwards to LoadAsSearchResult, so every load path reads the same
 * columns in one pass. Columns read with a direct cast must be non-null in the row, because
 * unboxing DBNull throws InvalidCastException. Optional columns go through Util helpers into plain
 * or nullable properties. The parameterless constructor leaves all properties at their defaults
 * for callers that set them directly.
 */
using System.Data;
using Microsoft.Maui.Graphics;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    /// <summary>
    /// Inherits OFF_Id, Id, ParentId, Order, Code, Name, IsDefault and IsActive from
    /// CacheItemModelBase, and LoadAsSearchResult fills these along with the PST_ properties below.
    /// </summary>
    public class PriceServiceType : CacheItemModelBase
    {
        #region Properties
        /// <summary>
        /// Unlike the other _Id properties below, this one is filled by a direct cast, so the
        /// PST_DLC_Id column must never be DBNull for a row to load.
        /// </summary>
        public int PST_DLC_Id { get; set; }
        /// <summary>
        /// The ids from here through PST_PCA_Id_PackageId are passed raw to
        /// Util.CheckForNullInteger rather than cast. A DBNull in these columns is therefore left
        /// to that helper instead of throwing at a cast.
        /// </summary>
        public int PST_PTS_Id { get; set; }
        public int PST_PDS_Id { get; set; }
        public int PST_PDS_Id_Toll { get; set; }
        public int PST_WCA_Id { get; set; }
        public int PST_ROG_Id { get; set; }
        public int PST_HSE_Id { get; set; }
        public int PST_PCA_Id_FreightBill { get; set; }
        public int PST_PCA_Id_PackageId { get; set; }

        public decimal PST_EmissionFactor { get; set; }

        public Color PST_Color { get; set; }
        public Color PST_BackgroundColor { get; set; }
        public bool PST_AvailInternet { get; set; }
        public bool PST_AutoDispatchEnabled { get; set; }
        public bool PST_AutoDispatchSingleLeg { get; set; }
        public bool PST_OffTimeIntermediate { get; set; }
        public bool PST_OffTimePickup { get; set; }
        public bool PST_OffTimeDelivery { get; set; }
        /// <summary>
        /// Unlike the flags around them, these four are nullable and are filled through
        /// Util.CheckForNullableBool rather than a direct cast.
        /// </summary>
        public bool? PST_ValidOrder { get; set; }
        public bool? PST_ReadyForInvoicing { get; set; }
        public bool? PST_NotToBeInvoiced { get; set; }
        public bool? PST_CyritiaDriverAllowAddPackage { get; set; }
        public bool PST_ConstructionService { get; set; }
        public bool PST_SkipApprovalForChanges { get; set; }
        public bool PST_NoAutoConsolidation { get; set; }
        public bool PST_NoAutoConsignment { get; set; }
        public bool PST_NoLoadInDispatchScanningOnly { get; set; }
        public bool PST_TollCalculationEnabled { get; set; }
        public bool PST_TollLocalCurrency { get; set; }
        public bool PST_TollConsiderVehicleDimensions { get; set; }
        public bool PST_TollCalculateRoundTrip { get; set; }
        public bool PST_AllowToRecalculateETAAutomatically { get; set; }
        public bool PST_AllowToRecalculateRouteAutomatically { get; set; }

        public int? PST_ServiceTimeFirstStopSeconds { get; set; }
        public int? PST_ServiceTimeAdditionalStopSeconds { get; set; }

        public bool PST_DisallowSaveOrderWithoutPriceOnInternet { get; set; }
        public bool PST_AllowSaveOrderWithoutPriceFromEDI { get; set; }
        public bool PST_UseEmissionPricingWeight { get; set; }

        /// <summary>
        /// NodaTime LocalTime values hold a time of day with no date or time zone attached.
        /// </summary>
        public LocalTime? PST_EarliestSMSTime { get; set; }
        public LocalTime? PST_LatestSMSTime { get; set; }
        #endregion

        public PriceServiceType()
        {
        }

        /// <summary>
        /// Populates the instance immediately through Load. A missing column, or a DBNull in a
        /// direct-cast column, makes construction throw.
        /// </summary>
        public PriceServiceType(DataRow dr)
        {
            Load(dr);
        }

        /// <summary>
        /// The row's table must contain OFF_Id and every PST_ column named below, because the
        /// DataRow string indexer throws ArgumentException for a missing column. Assignments run in
        /// order, so if a cast throws partway, the properties set earlier keep their new values.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["PST_Id"];
            // ParentId is taken from PST_SEL_Id by a direct cast, so that column needs a value.
            ParentId = (int)dr["PST_SEL_Id"];

            PST_DLC_Id = (int)dr["PST_DLC_Id"];
            PST_PTS_Id = Util.CheckForNullInteger(dr["PST_PTS_Id"]);
            PST_PDS_Id = Util.CheckForNullInteger(dr["PST_PDS_Id"]);
            PST_PDS_Id_Toll = Util.CheckForNullInteger(dr["PST_PDS_Id_Toll"]);
            PST_WCA_Id = Util.CheckForNullInteger(dr["PST_WCA_Id"]);
            PST_ROG_Id = Util.CheckForNullInteger(dr["PST_ROG_Id"]);
            PST_HSE_Id = Util.CheckForNullInteger(dr["PST_HSE_Id"]);
            PST_PCA_Id_FreightBill = Util.CheckForNullInteger(dr["PST_PCA_Id_FreightBill"]);
            PST_PCA_Id_PackageId = Util.CheckForNullInteger(dr["PST_PCA_Id_PackageId"]);

            // A string cast on DBNull throws, so PST_Code and PST_Name must be non-null; an empty
            // string loads normally.
            Order = (int)dr["PST_Order"];
            Code = (string)dr["PST_Code"];
            Name = (string)dr["PST_Name"];

            // A non-nullable decimal that is read through Util.CheckForNullDecimal rather than
            // cast.
            PST_EmissionFactor = Util.CheckForNullDecimal(dr["PST_EmissionFactor"]);

            PST_Color = Util.CheckForNullableColor(dr["PST_Color"]);
            PST_BackgroundColor = Util.CheckForNullableColor(dr["PST_BackgroundColor"]);
            PST_AvailInternet = (bool)dr["PST_AvailInternet"];
            PST_AutoDispatchEnabled = (bool)dr["PST_AutoDispatchEnabled"];
            PST_AutoDispatchSingleLeg = (bool)dr["PST_AutoDispatchSingleLeg"];
            PST_OffTimeIntermediate = (bool)dr["PST_OffTimeIntermediate"];
            PST_OffTimePickup = (bool)dr["PST_OffTimePickup"];
            PST_OffTimeDelivery = (bool)dr["PST_OffTimeDelivery"];
            PST_ValidOrder = Util.CheckForNullableBool(dr["PST_ValidOrder"]);
            PST_ReadyForInvoicing = Util.CheckForNullableBool(dr["PST_ReadyForInvoicing"]);
            PST_NotToBeInvoiced = Util.CheckForNullableBool(dr["PST_NotToBeInvoiced"]);
            PST_CyritiaDriverAllowAddPackage = Util.CheckForNullableBool(dr["PST_CyritiaDriverAllowAddPackage"]);
            PST_ConstructionService = (bool)dr["PST_ConstructionService"];
            PST_SkipApprovalForChanges = (bool)dr["PST_SkipApprovalForChanges"];
            PST_NoAutoConsolidation = (bool)dr["PST_NoAutoConsolidation"];
            PST_NoAutoConsignment = (bool)dr["PST_NoAutoConsignment"];
            PST_NoLoadInDispatchScanningOnly = (bool)dr["PST_NoLoadInDispatchScanningOnly"];
            PST_TollCalculationEnabled = (bool)dr["PST_TollCalculationEnabled"];
            PST_TollLocalCurrency = (bool)dr["PST_TollLocalCurrency"];
            PST_TollConsiderVehicleDimensions = (bool)dr["PST_TollConsiderVehicleDimensions"];
            PST_TollCalculateRoundTrip = (bool)dr["PST_TollCalculateRoundTrip"];
            PST_AllowToRecalculateETAAutomatically = (bool)dr["PST_AllowToRecalculateETAAutomatically"];
            PST_AllowToRecalculateRouteAutomatically = (bool)dr["PST_AllowToRecalculateRouteAutomatically"];
            PST_ServiceTimeFirstStopSeconds = Util.CheckForNullableInteger(dr["PST_ServiceTimeFirstStopSeconds"]);
            PST_ServiceTimeAdditionalStopSeconds = Util.CheckForNullableInteger(dr["PST_ServiceTimeAdditionalStopSeconds"]);
            PST_DisallowSaveOrderWithoutPriceOnInternet = (bool)dr["PST_DisallowSaveOrderWithoutPriceOnInternet"];
            PST_AllowSaveOrderWithoutPriceFromEDI = (bool)dr["PST_AllowSaveOrderWithoutPriceFromEDI"];
            PST_UseEmissionPricingWeight = (bool)dr["PST_UseEmissionPricingWeight"];
            PST_EarliestSMSTime = Util.CheckForNullableLocalTime(dr["PST_EarliestSMSTime"]);
            PST_LatestSMSTime = Util.CheckForNullableLocalTime(dr["PST_LatestSMSTime"]);
            // PST_Default and PST_Active feed the inherited IsDefault and IsActive flags; both are
            // cast directly.
            IsDefault = (bool)dr["PST_Default"];
            IsActive = (bool)dr["PST_Active"];
        }

        /// <summary>
        /// Forwards to LoadAsSearchResult, so a full load and a search-result load read identical
        /// columns, and any change to one changes both.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
