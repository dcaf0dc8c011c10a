/*
 * Cached vehicle type built from one data row: VIN, VTM and FUE ids, capacity figures, colours,
 * trailer and map flags, and truck routing dimensions. Both the DataRow constructor and Load lead
 * into LoadAsSearchResult, so a full row and a search row must carry the same column set. A
 * missing column makes the DataRow indexer throw ArgumentException.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    /// <summary>
    /// Id, Code, Name, Order, IsDefault, IsActive and OFF_Id, all set by the loader, come from
    /// CacheItemModelBase.
    /// </summary>
    public class VehicleType : CacheItemModelBase
    {
        public int VHT_VIN_Id { get; set; }
        public int VHT_VTM_Id { get; set; }
        public int VHT_FUE_Id { get; set; }
        /// <summary>
        /// Read through CheckForNullableInteger, unlike the three ids above, which land in plain
        /// ints through CheckForNullInteger.
        /// </summary>
        public int? VHT_IconIndex { get; set; }

        // Capacity
        public decimal? VHT_Area { get; set; }
        /// <summary>
        /// Capacity values are decimal?, so a figure can be absent instead of being forced to zero.
        /// </summary>
        public decimal? VHT_Weight { get; set; }
        public decimal? VHT_Volume { get; set; }
        public decimal? VHT_LoadMeter { get; set; }
        public decimal? VHT_ExtraDimension1 { get; set; }
        public decimal? VHT_ExtraDimension2 { get; set; }
        public decimal? VHT_ExtraDimension3 { get; set; }
        public decimal? VHT_ExtraDimension4 { get; set; }
        public decimal? VHT_ExtraDimension5 { get; set; }
        public decimal? VHT_EmissionGramPerKM { get; set; }
        public decimal? VHT_FuelConsumption { get; set; }
        public decimal? VHT_EmissionPricingWeightCapacity { get; set; }
        /// <summary>
        /// Read with CheckForNullString, whereas Code and Name are cast directly and throw
        /// InvalidCastException on DBNull.
        /// </summary>
        public string VHT_CargoHold { get; set; }
        // Visual
        public int VHT_BackgroundColor { get; set; }
        /// <summary>
        /// Both colour ints are cast straight from the row, so neither column may hold DBNull.
        /// </summary>
        public int VHT_ForegroundColor { get; set; }
        public bool VHT_IsTrailer { get; set; }
        public bool VHT_UseTruckAttributesMapLayer { get; set; }
        /// <summary>
        /// A plain int, filled through CheckForNullInteger rather than by a direct cast.
        /// </summary>
        public int VHT_EMC_Id_Routing { get; set; }
        public int VHT_RoutingCo2EmissionClassEU { get; set; }
        public int? VHT_RoutingTotalWeight { get; set; }
        public int? VHT_RoutingAxleWeight { get; set; }
        public int? VHT_RoutingNumberOfAxles { get; set; }
        public int? VHT_RoutingHeight { get; set; }
        public int? VHT_RoutingLength { get; set; }
        public int? VHT_RoutingWidth { get; set; }
        public int? VHT_RoutingCylinderCapacity { get; set; }
        public int? VHT_RoutingHeightAboveFrontAxle { get; set; }
        /// <summary>
        /// Cast directly in the loader, unlike the nullable routing dimensions around it, so this
        /// column must be a non-null int.
        /// </summary>
        public int VHT_PreferredRoutesPenalty { get; set; }
        /// <summary>
        /// A plain bool read through CheckForNullBool, while VHT_IsTrailer and
        /// VHT_UseTruckAttributesMapLayer use direct casts.
        /// </summary>
        public bool VHT_RoutingParticleFilterInstalled { get; set; }
        public string VHT_RoutingVehicleProfile { get; set; }
        public string VHT_PreferredRoutes { get; set; }

        public VehicleType() { }
        /// <summary>
        /// Loads at once, so a row that lacks any expected column makes construction fail.
        /// </summary>
        public VehicleType(DataRow dr)
        {
            Load(dr);
        }

        /// <summary>
        /// Each field is assigned on its own with no dependency between them, so their order does
        /// not matter. The first direct cast that meets DBNull or a value of the wrong type throws
        /// and leaves the earlier fields already set.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["VHT_Id"];
            VHT_VIN_Id = Util.CheckForNullInteger(dr["VHT_VIN_Id"]);
            VHT_VTM_Id = Util.CheckForNullInteger(dr["VHT_VTM_Id"]);
            VHT_FUE_Id = Util.CheckForNullInteger(dr["VHT_FUE_Id"]);
            Order = (int)dr["VHT_Order"];
            Code = (string)dr["VHT_Code"];
            Name = (string)dr["VHT_Name"];
            // A direct string cast, so this column needs a non-null value, unlike
            // VHT_RoutingVehicleProfile below.
            VHT_PreferredRoutes = (string)dr["VHT_PreferredRoutes"];
            VHT_IconIndex = Util.CheckForNullableInteger(dr["VHT_IconIndex"]);
            IsDefault = (bool)dr["VHT_Default"];
            VHT_Area = Util.CheckForNullableDecimal(dr["VHT_Area"]);
            VHT_Weight = Util.CheckForNullableDecimal(dr["VHT_Weight"]);
            VHT_Volume = Util.CheckForNullableDecimal(dr["VHT_Volume"]);
            VHT_LoadMeter = Util.CheckForNullableDecimal(dr["VHT_LoadMeter"]);
            VHT_ExtraDimension1 = Util.CheckForNullableDecimal(dr["VHT_ExtraDimension1"]);
            VHT_ExtraDimension2 = Util.CheckForNullableDecimal(dr["VHT_ExtraDimension2"]);
            VHT_ExtraDimension3 = Util.CheckForNullableDecimal(dr["VHT_ExtraDimension3"]);
            VHT_ExtraDimension4 = Util.CheckForNullableDecimal(dr["VHT_ExtraDimension4"]);
            VHT_ExtraDimension5 = Util.CheckForNullableDecimal(dr["VHT_ExtraDimension5"]);
            VHT_EmissionGramPerKM = Util.CheckForNullableDecimal(dr["VHT_EmissionGramPerKM"]);
            VHT_FuelConsumption = Util.CheckForNullableDecimal(dr["VHT_FuelConsumption"]);
            VHT_EmissionPricingWeightCapacity = Util.CheckForNullableDecimal(dr["VHT_EmissionPricingWeightCapacity"]);
            VHT_CargoHold = Util.CheckForNullString(dr["VHT_CargoHold"]);
            VHT_BackgroundColor = (int)dr["VHT_BackgroundColor"];
            VHT_ForegroundColor = (int)dr["VHT_ForegroundColor"];
            VHT_IsTrailer = (bool)dr["VHT_IsTrailer"];
            VHT_UseTruckAttributesMapLayer = (bool)dr["VHT_UseTruckAttributesMapLayer"];
            VHT_EMC_Id_Routing = Util.CheckForNullInteger(dr["VHT_EMC_Id_Routing"]);
            VHT_RoutingCo2EmissionClassEU = Util.CheckForNullInteger(dr["VHT_RoutingCo2EmissionClassEU"]);
            // The routing dimensions are nullable properties filled by
            // CheckForNullableInteger, so a database null loads as null.
            VHT_RoutingTotalWeight = Util.CheckForNullableInteger(dr["VHT_RoutingTotalWeight"]);
            VHT_RoutingAxleWeight = Util.CheckForNullableInteger(dr["VHT_RoutingAxleWeight"]);
            VHT_RoutingNumberOfAxles = Util.CheckForNullableInteger(dr["VHT_RoutingNumberOfAxles"]);
            VHT_RoutingHeight = Util.CheckForNullableInteger(dr["VHT_RoutingHeight"]);
            VHT_RoutingLength = Util.CheckForNullableInteger(dr["VHT_RoutingLength"]);
            VHT_RoutingWidth = Util.CheckForNullableInteger(dr["VHT_RoutingWidth"]);
            VHT_RoutingCylinderCapacity = Util.CheckForNullableInteger(dr["VHT_RoutingCylinderCapacity"]);
            VHT_RoutingHeightAboveFrontAxle = Util.CheckForNullableInteger(dr["VHT_RoutingHeightAboveFrontAxle"]);
            VHT_PreferredRoutesPenalty = (int)dr["VHT_PreferredRoutesPenalty"];
            VHT_RoutingParticleFilterInstalled = Util.CheckForNullBool(dr["VHT_RoutingParticleFilterInstalled"]);
            VHT_RoutingVehicleProfile = Util.CheckForNullString(dr["VHT_RoutingVehicleProfile"]);
            // Read last, so if an earlier cast throws, IsActive keeps its previous value.
            IsActive = (bool)dr["VHT_Active"];
        }

        /// <summary>
        /// Alias for LoadAsSearchResult; both fill exactly the same fields.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
