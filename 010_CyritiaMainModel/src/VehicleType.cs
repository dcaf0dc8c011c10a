/*
 * Holds one vehicle type record and fills it from a DataRow in two stages. LoadAsSearchResult
 * reads the key, name, active and default columns, and Load calls it before reading the rest. Load
 * ends by clearing VehicleTypeCapacities, so capacity rows must be added with
 * AddVehicleTypeCapacity after Load; any added before are lost. RoutingAttributes is created empty
 * and neither loader touches it.
 */
using System.Collections.Generic;
using System.Data;
using System.Text.Json.Serialization;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class VehicleType : ModelBase
    {
        #region PropertyDefinitions

        public int VHT_Id { get; set; }
        public int VHT_VIN_Id { get; set; }
        public int VHT_VTM_Id { get; set; }
        public int VHT_FUE_Id { get; set; }
        public string VHT_Code { get; set; }
        public string VHT_Name { get; set; }
        public string VHT_PreferredRoutes { get; set; }
        public int VHT_IconIndex { get; set; }
        /// <summary>
        /// Pass-throughs to the inherited IsDefault and IsActive, so writing either name changes
        /// what the other returns.
        /// </summary>
        public bool VHT_Default { get { return IsDefault; } set { IsDefault = value; } }
        public decimal? VHT_Area { get; set; }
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
        public string VHT_CargoHold { get; set; }
        public int VHT_BackgroundColor { get; set; }
        public int VHT_ForegroundColor { get; set; }
        public bool VHT_IsTrailer { get; set; }
        public bool VHT_UseTruckAttributesMapLayer { get; set; }
        public int VHT_EMC_Id_Routing { get; set; }
        public int VHT_RoutingCo2EmissionClassEU { get; set; }
        /// <summary>
        /// These routing measures are int? and read through the nullable integer helper, unlike the
        /// two plain int routing ids just above.
        /// </summary>
        public int? VHT_RoutingTotalWeight { get; set; }
        public int? VHT_RoutingAxleWeight { get; set; }
        public int? VHT_RoutingNumberOfAxles { get; set; }
        public int? VHT_RoutingHeight { get; set; }
        public int? VHT_RoutingLength { get; set; }
        public int? VHT_RoutingWidth { get; set; }
        public int? VHT_RoutingCylinderCapacity { get; set; }
        public int? VHT_RoutingHeightAboveFrontAxle { get; set; }
        /// <summary>
        /// Condition Never makes System.Text.Json write the penalty even at 0, when a
        /// serializer-wide ignore condition would otherwise drop it.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int VHT_PreferredRoutesPenalty { get; set; }
        public bool VHT_RoutingParticleFilterInstalled { get; set; }
        public string VHT_RoutingVehicleProfile { get; set; }
        public bool VHT_Active { get { return IsActive; } set { IsActive = value; } }
        public List<RoutingAttribute> RoutingAttributes { get; set; }
        public List<VehicleTypeCapacity> VehicleTypeCapacities { get; set; }
        #endregion

        /// <summary>
        /// VHT_Code and VHT_CargoHold are not set here, so they start null, unlike the three
        /// strings set to empty.
        /// </summary>
        public VehicleType()
        {
            VHT_Name = string.Empty;
            VHT_RoutingVehicleProfile = string.Empty;
            VHT_PreferredRoutes = string.Empty;
            // -75 is only the starting value for a new type; Load replaces it with the column
            // value.
            VHT_PreferredRoutesPenalty = -75;
            VHT_Active = true;
            RoutingAttributes = new List<RoutingAttribute>();
            VehicleTypeCapacities = new List<VehicleTypeCapacity>();
        }

        /// <summary>
        /// VHT_Active is unboxed directly, but VHT_Default goes through Convert.ToBoolean, which
        /// also accepts numbers and strings, so 1 or "True" yields true; DBNull in either column
        /// throws InvalidCastException. The name goes through ToString, so DBNull becomes empty.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            VHT_Id = (int)dr["VHT_Id"];
            VHT_Name = dr["VHT_Name"].ToString();
            VHT_Active = (bool)dr["VHT_Active"];           
            IsDefault = System.Convert.ToBoolean(dr["VHT_Default"]);
        }
        /// <summary>
        /// Calls LoadAsSearchResult first, so the row must hold those columns too. VHT_VIN_Id and
        /// VHT_VTM_Id are not among the columns read, so they keep whatever value they had.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            VHT_FUE_Id = Util.CheckForNullInteger(dr["VHT_FUE_Id"]);
            VHT_Code = dr["VHT_Code"].ToString();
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
            // Both colour columns are unboxed directly and must be non-null Int32 values.
            VHT_BackgroundColor = (int)dr["VHT_BackgroundColor"];
            VHT_ForegroundColor = (int)dr["VHT_ForegroundColor"];
            // Convert.ToBoolean accepts a numeric column here, whereas the next flag needs a real
            // non-null bool.
            VHT_IsTrailer = System.Convert.ToBoolean(dr["VHT_IsTrailer"]);
            VHT_UseTruckAttributesMapLayer = (bool)dr["VHT_UseTruckAttributesMapLayer"];
            VHT_EMC_Id_Routing = Util.CheckForNullInteger(dr["VHT_EMC_Id_Routing"]);
            VHT_RoutingCo2EmissionClassEU = Util.CheckForNullInteger(dr["VHT_RoutingCo2EmissionClassEU"]);
            VHT_RoutingTotalWeight = Util.CheckForNullableInteger(dr["VHT_RoutingTotalWeight"]);
            VHT_RoutingAxleWeight = Util.CheckForNullableInteger(dr["VHT_RoutingAxleWeight"]);
            VHT_RoutingNumberOfAxles = Util.CheckForNullableInteger(dr["VHT_RoutingNumberOfAxles"]);
            VHT_RoutingHeight = Util.CheckForNullableInteger(dr["VHT_RoutingHeight"]);
            VHT_RoutingLength = Util.CheckForNullableInteger(dr["VHT_RoutingLength"]);
            VHT_RoutingWidth = Util.CheckForNullableInteger(dr["VHT_RoutingWidth"]);
            VHT_RoutingCylinderCapacity = Util.CheckForNullableInteger(dr["VHT_RoutingCylinderCapacity"]);
            VHT_RoutingHeightAboveFrontAxle = Util.CheckForNullableInteger(dr["VHT_RoutingHeightAboveFrontAxle"]);
            VHT_PreferredRoutesPenalty = (int)dr["VHT_PreferredRoutesPenalty"];
            VHT_RoutingParticleFilterInstalled = (bool)dr["VHT_RoutingParticleFilterInstalled"];
            // The profile goes through the null string helper, while PreferredRoutes is cast and
            // throws on DBNull.
            VHT_RoutingVehicleProfile = Util.CheckForNullString(dr["VHT_RoutingVehicleProfile"]);
            VHT_PreferredRoutes = (string)dr["VHT_PreferredRoutes"];
            // Clearing last means reloading a type drops capacities from any earlier load; a type
            // that held two capacities holds zero until its rows are added again.
            VehicleTypeCapacities.Clear();
        }

        /// <summary>
        /// Builds a new VehicleTypeCapacity from one row and appends it, with no check for an
        /// existing category, so the same row added twice gives two entries.
        /// </summary>
        public void AddVehicleTypeCapacity(DataRow dr)
        {
            VehicleTypeCapacity vehicleTypeCapacity = new VehicleTypeCapacity();
            vehicleTypeCapacity.Load(dr);
            VehicleTypeCapacities.Add(vehicleTypeCapacity);
        }

    }
}
