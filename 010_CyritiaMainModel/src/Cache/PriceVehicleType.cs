/*
 * Caches one price vehicle type row: linked ids, dimensions and weights, emission and fuel
 * figures, routing and toll strings, colours and flags. The DataRow constructor calls Load, which
 * forwards to LoadAsSearchResult, so every load path reads the same columns in one pass. Optional
 * measurements use Util helpers and nullable properties. The strings, PVT_PreferredRoutesPenalty
 * and the flags are cast directly and need non-null columns.
 */
using System.Data;
using Microsoft.Maui.Graphics;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    public class PriceVehicleType : CacheItemModelBase
    {
        #region Properties
        public int PVT_EMC_Id { get; set; }
        public int PVT_TEV_Id { get; set; }
        public int PVT_FUE_Id { get; set; }

        /// <summary>
        /// A non-nullable int that is filled through Util.CheckForNullInteger rather than a direct
        /// cast, unlike PVT_PreferredRoutesPenalty below.
        /// </summary>
        public int PVT_Co2EmissionClassEU { get; set; }

        /// <summary>
        /// These nullable ints keep an unset measurement apart from zero, so readers must handle
        /// null separately from 0.
        /// </summary>
        public int? PVT_TotalWeight { get; set; }
        public int? PVT_AxleWeight { get; set; }
        public int? PVT_NumberOfAxles { get; set; }
        public int? PVT_Height { get; set; }
        public int? PVT_Length { get; set; }
        public int? PVT_Width { get; set; }
        public int PVT_PreferredRoutesPenalty { get; set; }
        public int? PVT_CylinderCapacity { get; set; }
        public int? PVT_HeightAboveFrontAxle { get; set; }
        public bool PVT_ParticleFilterInstalled { get; set; }

        public decimal? PVT_EmissionGramPerKM { get; set; }
        public decimal? PVT_FuelConsumption { get; set; }
        public decimal? PVT_EmissionPricingWeightCapacity { get; set; }

        /// <summary>
        /// All four strings are cast directly, so a DBNull in any of them throws
        /// InvalidCastException; an empty string loads normally.
        /// </summary>
        public string PVT_Descr { get; set; }
        public string PVT_VehicleProfile { get; set; }
        public string PVT_VehicleTollSubscriptions { get; set; }
        public string PVT_PreferredRoutes { get; set; }

        public Color PVT_Color { get; set; }
        public Color PVT_BackgroundColor { get; set; }
        public bool PVT_AvailInternet { get; set; }
        public bool PVT_UseTruckAttributesMapLayer { get; set; }

        public int? PVT_ServiceTimeFirstStopSeconds { get; set; }
        public int? PVT_ServiceTimeAdditionalStopSeconds { get; set; }
        #endregion

        #region Constructors
        public PriceVehicleType()
        {
        }

        public PriceVehicleType(DataRow dr)
        {
            Load(dr);
        }
        #endregion

        #region Methods
        /// <summary>
        /// The row must contain every column named below, since the DataRow string indexer throws
        /// ArgumentException for a missing one. A failing cast stops the load partway, and the
        /// properties already assigned keep their new values.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["PVT_Id"];

            PVT_EMC_Id = Util.CheckForNullInteger(dr["PVT_EMC_Id"]);
            PVT_TEV_Id = Util.CheckForNullInteger(dr["PVT_TEV_Id"]);
            PVT_FUE_Id = Util.CheckForNullInteger(dr["PVT_FUE_Id"]);

            // ParentId comes from PVT_SEL_Id by a direct cast, so that column must hold a value.
            ParentId = (int)dr["PVT_SEL_Id"];
            PVT_Co2EmissionClassEU = Util.CheckForNullInteger(dr["PVT_Co2EmissionClassEU"]);
            PVT_TotalWeight = Util.CheckForNullableInteger(dr["PVT_TotalWeight"]);
            PVT_AxleWeight = Util.CheckForNullableInteger(dr["PVT_AxleWeight"]);
            PVT_NumberOfAxles = Util.CheckForNullableInteger(dr["PVT_NumberOfAxles"]);
            PVT_Height = Util.CheckForNullableInteger(dr["PVT_Height"]);
            PVT_Length = Util.CheckForNullableInteger(dr["PVT_Length"]);
            PVT_Width = Util.CheckForNullableInteger(dr["PVT_Width"]);
            // This is a direct cast, so PVT_PreferredRoutesPenalty must be a non-null int column,
            // unlike the nullable measurements around it.
            PVT_PreferredRoutesPenalty = (int)dr["PVT_PreferredRoutesPenalty"];
            PVT_CylinderCapacity = Util.CheckForNullableInteger(dr["PVT_CylinderCapacity"]);
            PVT_HeightAboveFrontAxle = Util.CheckForNullableInteger(dr["PVT_HeightAboveFrontAxle"]);
            PVT_ParticleFilterInstalled = (bool)dr["PVT_ParticleFilterInstalled"];
            // The three decimals use Util.CheckForNullableDecimal into nullable properties, so an
            // unset figure stays distinct from 0.
            PVT_EmissionGramPerKM = Util.CheckForNullableDecimal(dr["PVT_EmissionGramPerKM"]);
            PVT_FuelConsumption = Util.CheckForNullableDecimal(dr["PVT_FuelConsumption"]);
            PVT_EmissionPricingWeightCapacity = Util.CheckForNullableDecimal(dr["PVT_EmissionPricingWeightCapacity"]);

            Order = (int)dr["PVT_Order"];
            Code = (string)dr["PVT_Code"];
            Name = (string)dr["PVT_Name"];
            PVT_Descr = (string)dr["PVT_Descr"];
            PVT_VehicleProfile = (string)dr["PVT_VehicleProfile"];
            PVT_VehicleTollSubscriptions = (string)dr["PVT_VehicleTollSubscriptions"];
            PVT_PreferredRoutes = (string)dr["PVT_PreferredRoutes"];
            PVT_Color = Util.CheckForNullableColor(dr["PVT_Color"]);
            PVT_BackgroundColor = Util.CheckForNullableColor(dr["PVT_BackgroundColor"]);
            IsDefault = (bool)dr["PVT_Default"];
            IsActive = (bool)dr["PVT_Active"];
            PVT_AvailInternet = (bool)dr["PVT_AvailInternet"];
            PVT_UseTruckAttributesMapLayer = (bool)dr["PVT_UseTruckAttributesMapLayer"];
            PVT_ServiceTimeFirstStopSeconds = Util.CheckForNullableInteger(dr["PVT_ServiceTimeFirstStopSeconds"]);
            PVT_ServiceTimeAdditionalStopSeconds = Util.CheckForNullableInteger(dr["PVT_ServiceTimeAdditionalStopSeconds"]);
        }

        /// <summary>
        /// Forwards to LoadAsSearchResult, which keeps the full and search-result loads identical.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
        #endregion
    }
}
