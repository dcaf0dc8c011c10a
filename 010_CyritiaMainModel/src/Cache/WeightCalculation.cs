/*
 * Cached weight-calculation setup loaded from one data row. It holds RRS ids for several weight
 * and measure kinds, an LRS id, and nullable factors for volume, pallet, load meter and five extra
 * dimensions. It also holds switches and size limits for calculating volume, load meter and
 * pallets. The DataRow constructor calls Load, which only delegates to LoadAsSearchResult, so both
 * paths read exactly the same columns.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    /// <summary>
    /// Inherits Id, Name, IsActive, IsDefault and OFF_Id; the loader does not touch Code or Order.
    /// </summary>
    public class WeightCalculation : CacheItemModelBase
    {
        /// <summary>
        /// All thirteen RRS and LRS ids are plain ints filled through CheckForNullInteger, never by
        /// a direct cast.
        /// </summary>
        public int WCA_RRS_Id { get; set; }
        public int WCA_RRS_Id_VolumeWeight { get; set; }
        public int WCA_RRS_Id_PalletWeight { get; set; }
        public int WCA_RRS_Id_LoadMeterWeight { get; set; }
        /// <summary>
        /// Each of the five extra-dimension weights has its own RRS id, matching the five factors
        /// and five flags below.
        /// </summary>
        public int WCA_RRS_Id_ExtraDimension1Weight { get; set; }
        public int WCA_RRS_Id_ExtraDimension2Weight { get; set; }
        public int WCA_RRS_Id_ExtraDimension3Weight { get; set; }
        public int WCA_RRS_Id_ExtraDimension4Weight { get; set; }
        public int WCA_RRS_Id_ExtraDimension5Weight { get; set; }
        public int WCA_RRS_Id_Volume { get; set; }
        public int WCA_RRS_Id_LoadMeter { get; set; }
        public int WCA_RRS_Id_Pallet { get; set; }
        public int WCA_LRS_Id { get; set; }
        public string WCA_Descr { get; set; }
        /// <summary>
        /// The factors are decimal?, so each one can be absent independently of the others.
        /// </summary>
        public decimal? WCA_VolumeFactor { get; set; }
        public decimal? WCA_PalletFactor { get; set; }
        public decimal? WCA_LoadMeterFactor { get; set; }
        public decimal? WCA_ExtraDimension1Factor { get; set; }
        public decimal? WCA_ExtraDimension2Factor { get; set; }
        public decimal? WCA_ExtraDimension3Factor { get; set; }
        public decimal? WCA_ExtraDimension4Factor { get; set; }
        public decimal? WCA_ExtraDimension5Factor { get; set; }
        /// <summary>
        /// Nullable bools filled by CheckForNullableBool, so each extra-dimension flag can be true,
        /// false or unset.
        /// </summary>
        public bool? WCA_IndividualCalculationExtra1 { get; set; }
        public bool? WCA_IndividualCalculationExtra2 { get; set; }
        public bool? WCA_IndividualCalculationExtra3 { get; set; }
        public bool? WCA_IndividualCalculationExtra4 { get; set; }
        public bool? WCA_IndividualCalculationExtra5 { get; set; }
        /// <summary>
        /// Plain bools read by direct cast, so these columns must never be DBNull.
        /// </summary>
        public bool WCA_CalculateVolume { get; set; }
        public bool WCA_CalculateVolumeOnlyIfStackable { get; set; }
        /// <summary>
        /// Optional size limits for the volume path; the load-meter and pallet paths below keep
        /// their own sets.
        /// </summary>
        public decimal? WCA_VolumeMaxLength { get; set; }
        public decimal? WCA_VolumeMaxWidth { get; set; }
        public decimal? WCA_VolumeMaxHeight { get; set; }
        public bool WCA_CalculateLoadMeter { get; set; }
        /// <summary>
        /// Two more conditions for the load-meter path, each a separate direct-cast bool.
        /// </summary>
        public bool WCA_CalculateLoadMeterOnlyIfNoVolume { get; set; }
        public bool WCA_CalculateLoadMeterOnlyIfNoLengthWeight { get; set; }
        /// <summary>
        /// Not nullable and cast straight to decimal, so the column must hold a decimal, not DBNull
        /// or a float.
        /// </summary>
        public decimal WCA_LoadMeterPerSquareMeter { get; set; }
        public decimal? WCA_LoadMeterMaxLength { get; set; }
        public decimal? WCA_LoadMeterMaxWidth { get; set; }
        public decimal? WCA_LoadMeterMaxHeight { get; set; }
        public bool WCA_CalculatePallet { get; set; }
        public bool WCA_CalculatePalletOnlyIfMultipleOfPalletSize { get; set; }
        /// <summary>
        /// The pallet footprint; both sides are nullable, so either can be missing while the other
        /// is set.
        /// </summary>
        public decimal? WCA_PalletLength { get; set; }
        public decimal? WCA_PalletWidth { get; set; }
        /// <summary>
        /// Same rule as WCA_LoadMeterPerSquareMeter: a direct decimal cast that rejects DBNull.
        /// </summary>
        public decimal WCA_PalletPerLoadMeter { get; set; }
        public decimal? WCA_PalletMaxLength { get; set; }
        public decimal? WCA_PalletMaxWidth { get; set; }
        public decimal? WCA_PalletMaxHeight { get; set; }
        /// <summary>
        /// Two more direct-cast bools, read last by the loader.
        /// </summary>
        public bool WCA_PricingWeightPerPackage { get; set; }
        public bool WCA_IgnoreQuantityCalculatingPackages { get; set; }

        public WeightCalculation() { }
        /// <summary>
        /// Construction fails at the first missing or wrongly typed column, because Load runs
        /// inside the constructor.
        /// </summary>
        public WeightCalculation(DataRow dr)
        {
            Load(dr);
        }

        /// <summary>
        /// The assignments do not depend on one another. The first failing cast throws and leaves
        /// the fields before it already overwritten with the new row's values.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["WCA_Id"];
            // This class's own properties read columns of the same name, while the inherited ones
            // use WCA_Id, WCA_Name, WCA_Active, WCA_Default and OFF_Id.
            WCA_RRS_Id = Util.CheckForNullInteger(dr["WCA_RRS_Id"]);
            WCA_RRS_Id_VolumeWeight = Util.CheckForNullInteger(dr["WCA_RRS_Id_VolumeWeight"]);
            WCA_RRS_Id_PalletWeight = Util.CheckForNullInteger(dr["WCA_RRS_Id_PalletWeight"]);
            WCA_RRS_Id_LoadMeterWeight = Util.CheckForNullInteger(dr["WCA_RRS_Id_LoadMeterWeight"]);
            WCA_RRS_Id_ExtraDimension1Weight = Util.CheckForNullInteger(dr["WCA_RRS_Id_ExtraDimension1Weight"]);
            WCA_RRS_Id_ExtraDimension2Weight = Util.CheckForNullInteger(dr["WCA_RRS_Id_ExtraDimension2Weight"]);
            WCA_RRS_Id_ExtraDimension3Weight = Util.CheckForNullInteger(dr["WCA_RRS_Id_ExtraDimension3Weight"]);
            WCA_RRS_Id_ExtraDimension4Weight = Util.CheckForNullInteger(dr["WCA_RRS_Id_ExtraDimension4Weight"]);
            WCA_RRS_Id_ExtraDimension5Weight = Util.CheckForNullInteger(dr["WCA_RRS_Id_ExtraDimension5Weight"]);
            WCA_RRS_Id_Volume = Util.CheckForNullInteger(dr["WCA_RRS_Id_Volume"]);
            WCA_RRS_Id_LoadMeter = Util.CheckForNullInteger(dr["WCA_RRS_Id_LoadMeter"]);
            WCA_RRS_Id_Pallet = Util.CheckForNullInteger(dr["WCA_RRS_Id_Pallet"]);
            WCA_LRS_Id = Util.CheckForNullInteger(dr["WCA_LRS_Id"]);
            // Name and WCA_Descr are direct string casts, so a DBNull in either one throws
            // InvalidCastException.
            Name = (string)dr["WCA_Name"];
            WCA_Descr = (string)dr["WCA_Descr"];
            WCA_VolumeFactor = Util.CheckForNullableDecimal(dr["WCA_VolumeFactor"]);
            WCA_PalletFactor = Util.CheckForNullableDecimal(dr["WCA_PalletFactor"]);
            WCA_LoadMeterFactor = Util.CheckForNullableDecimal(dr["WCA_LoadMeterFactor"]);
            WCA_ExtraDimension1Factor = Util.CheckForNullableDecimal(dr["WCA_ExtraDimension1Factor"]);
            WCA_ExtraDimension2Factor = Util.CheckForNullableDecimal(dr["WCA_ExtraDimension2Factor"]);
            WCA_ExtraDimension3Factor = Util.CheckForNullableDecimal(dr["WCA_ExtraDimension3Factor"]);
            WCA_ExtraDimension4Factor = Util.CheckForNullableDecimal(dr["WCA_ExtraDimension4Factor"]);
            WCA_ExtraDimension5Factor = Util.CheckForNullableDecimal(dr["WCA_ExtraDimension5Factor"]);
            WCA_IndividualCalculationExtra1 = Util.CheckForNullableBool(dr["WCA_IndividualCalculationExtra1"]);
            WCA_IndividualCalculationExtra2 = Util.CheckForNullableBool(dr["WCA_IndividualCalculationExtra2"]);
            WCA_IndividualCalculationExtra3 = Util.CheckForNullableBool(dr["WCA_IndividualCalculationExtra3"]);
            WCA_IndividualCalculationExtra4 = Util.CheckForNullableBool(dr["WCA_IndividualCalculationExtra4"]);
            WCA_IndividualCalculationExtra5 = Util.CheckForNullableBool(dr["WCA_IndividualCalculationExtra5"]);
            // IsActive is cast directly, but IsDefault goes through CheckForNullBool, so of these
            // two only the active column must be non-null.
            IsActive = (bool)dr["WCA_Active"];
            IsDefault = Util.CheckForNullBool(dr["WCA_Default"]);
            WCA_CalculateVolume = (bool)dr["WCA_CalculateVolume"];
            WCA_CalculateVolumeOnlyIfStackable = (bool)dr["WCA_CalculateVolumeOnlyIfStackable"];
            // The max dimensions all go through CheckForNullableDecimal, matching their decimal?
            // properties.
            WCA_VolumeMaxLength = Util.CheckForNullableDecimal(dr["WCA_VolumeMaxLength"]);
            WCA_VolumeMaxWidth = Util.CheckForNullableDecimal(dr["WCA_VolumeMaxWidth"]);
            WCA_VolumeMaxHeight = Util.CheckForNullableDecimal(dr["WCA_VolumeMaxHeight"]);
            WCA_CalculateLoadMeter = (bool)dr["WCA_CalculateLoadMeter"];
            WCA_CalculateLoadMeterOnlyIfNoVolume = (bool)dr["WCA_CalculateLoadMeterOnlyIfNoVolume"];
            WCA_CalculateLoadMeterOnlyIfNoLengthWeight = (bool)dr["WCA_CalculateLoadMeterOnlyIfNoLengthWeight"];
            // One of the two decimal columns in this row read without a null helper.
            WCA_LoadMeterPerSquareMeter = (decimal)dr["WCA_LoadMeterPerSquareMeter"];
            WCA_LoadMeterMaxLength = Util.CheckForNullableDecimal(dr["WCA_LoadMeterMaxLength"]);
            WCA_LoadMeterMaxWidth = Util.CheckForNullableDecimal(dr["WCA_LoadMeterMaxWidth"]);
            WCA_LoadMeterMaxHeight = Util.CheckForNullableDecimal(dr["WCA_LoadMeterMaxHeight"]);
            WCA_CalculatePallet = (bool)dr["WCA_CalculatePallet"];
            WCA_CalculatePalletOnlyIfMultipleOfPalletSize = (bool)dr["WCA_CalculatePalletOnlyIfMultipleOfPalletSize"];
            WCA_PalletLength = Util.CheckForNullableDecimal(dr["WCA_PalletLength"]);
            WCA_PalletWidth = Util.CheckForNullableDecimal(dr["WCA_PalletWidth"]);
            WCA_PalletPerLoadMeter = (decimal)dr["WCA_PalletPerLoadMeter"];
            WCA_PalletMaxLength = Util.CheckForNullableDecimal(dr["WCA_PalletMaxLength"]);
            WCA_PalletMaxWidth = Util.CheckForNullableDecimal(dr["WCA_PalletMaxWidth"]);
            WCA_PalletMaxHeight = Util.CheckForNullableDecimal(dr["WCA_PalletMaxHeight"]);
            WCA_PricingWeightPerPackage = (bool)dr["WCA_PricingWeightPerPackage"];
            WCA_IgnoreQuantityCalculatingPackages = (bool)dr["WCA_IgnoreQuantityCalculatingPackages"];
        }

        /// <summary>
        /// Only delegates to LoadAsSearchResult, so there is no lighter search-only read.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
