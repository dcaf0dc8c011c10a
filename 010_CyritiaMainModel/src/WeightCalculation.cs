/*
 * Stores one weight calculation setup. It holds factors, per-dimension flags, maximum sizes and
 * conversion ratios for volume, load meter and pallet, plus a group of ids each named for a kind
 * of weight. Rows are read in two tiers: LoadAsSearchResult fills the id, name, active and default
 * fields, and Load calls it first and then adds every remaining column. The active state lives in
 * the inherited IsActive, reached through WCA_Active. The constructor seeds two non-nullable
 * ratios, which Load later overwrites from the row.
 */
using Cyritia.Main.Utility;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model
{
    public class WeightCalculation : ModelBase
    {
        public int WCA_Id { get; set; }
        /// <summary>
        /// These ids are non-nullable ints, so Load stores whatever Util.CheckForNullInteger
        /// returns for each column, and a new instance starts them at 0.
        /// </summary>
        public int WCA_RRS_Id { get; set; }
        public int WCA_RRS_Id_VolumeWeight { get; set; }
        public int WCA_RRS_Id_PalletWeight { get; set; }
        public int WCA_RRS_Id_LoadMeterWeight { get; set; }
        public int WCA_RRS_Id_ExtraDimension1Weight { get; set; }
        public int WCA_RRS_Id_ExtraDimension2Weight { get; set; }
        public int WCA_RRS_Id_ExtraDimension3Weight { get; set; }
        public int WCA_RRS_Id_ExtraDimension4Weight { get; set; }
        public int WCA_RRS_Id_ExtraDimension5Weight { get; set; }
        public int WCA_RRS_Id_Volume { get; set; }
        public int WCA_RRS_Id_LoadMeter { get; set; }
        public int WCA_RRS_Id_Pallet { get; set; }
        public int WCA_LRS_Id { get; set; }
        public string WCA_Name { get; set; }
        public string WCA_Descr { get; set; }
        /// <summary>
        /// The factors are nullable, so an unset factor stays distinct from a factor of 0.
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
        /// Each extra dimension gets a three-state flag: true, false or not set (null).
        /// </summary>
        public bool? WCA_IndividualCalculationExtra1 { get; set; }
        public bool? WCA_IndividualCalculationExtra2 { get; set; }
        public bool? WCA_IndividualCalculationExtra3 { get; set; }
        public bool? WCA_IndividualCalculationExtra4 { get; set; }
        public bool? WCA_IndividualCalculationExtra5 { get; set; }
        /// <summary>
        /// Forwards to IsActive, so reading or writing either name always touches the same value.
        /// </summary>
        public bool WCA_Active { get { return this.IsActive; } set { this.IsActive = value; } }

        /// <summary>
        /// The Calculate flags are plain bools, false on a new instance and read by direct cast in
        /// Load.
        /// </summary>
        public bool WCA_CalculateVolume { get; set; }
        public bool WCA_CalculateVolumeOnlyIfStackable { get; set; }
        /// <summary>
        /// The maximum sizes are nullable, so a missing limit is kept as null rather than as 0.
        /// </summary>
        public decimal? WCA_VolumeMaxLength { get; set; }
        public decimal? WCA_VolumeMaxWidth { get; set; }
        public decimal? WCA_VolumeMaxHeight { get; set; }
        public bool WCA_CalculateLoadMeter { get; set; }
        public bool WCA_CalculateLoadMeterOnlyIfNoVolume { get; set; }
        public bool WCA_CalculateLoadMeterOnlyIfNoLengthWeight { get; set; }
        /// <summary>
        /// JsonIgnoreCondition.Never makes System.Text.Json always write and read this property,
        /// even when the serializer options skip default values such as 0.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public decimal WCA_LoadMeterPerSquareMeter { get; set; }
        public decimal? WCA_LoadMeterMaxLength { get; set; }
        public decimal? WCA_LoadMeterMaxWidth { get; set; }
        public decimal? WCA_LoadMeterMaxHeight { get; set; }
        public bool WCA_CalculatePallet { get; set; }
        public bool WCA_CalculatePalletOnlyIfMultipleOfPalletSize { get; set; }
        public decimal? WCA_PalletLength { get; set; }
        public decimal? WCA_PalletWidth { get; set; }
        /// <summary>
        /// Carries the same attribute as WCA_LoadMeterPerSquareMeter, so this ratio is serialized
        /// even when it holds a default value.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public decimal WCA_PalletPerLoadMeter { get; set; }
        public decimal? WCA_PalletMaxLength { get; set; }
        public decimal? WCA_PalletMaxWidth { get; set; }
        public decimal? WCA_PalletMaxHeight { get; set; }
        public bool WCA_PricingWeightPerPackage { get; set; }
        public bool WCA_IgnoreQuantityCalculatingPackages { get; set; }

        /// <summary>
        /// Sets WCA_PalletPerLoadMeter to 0.4 and WCA_LoadMeterPerSquareMeter to 2.4. Every
        /// nullable field starts as null, every flag as false and every id as 0.
        /// </summary>
        public WeightCalculation()
        {
            WCA_Name = string.Empty;
            WCA_Descr = string.Empty;
            WCA_PalletPerLoadMeter = 0.4M;
            WCA_LoadMeterPerSquareMeter = 2.4M;
            WCA_Active = true;
            IsActive = true;
        }

        /// <summary>
        /// Loads a &lt;see cref="DataRow"/&gt; returned by a stored procedure with only the fields that the visual control &lt;see cref="ucWeightCalculationSearch"/&gt; requires.  Not all fields are loaded.  Only the fields needed by the search window are loaded.
        /// </summary>
        /// <param name="dr">The data row containing the values returned from a stored procedure.</param>
        public void LoadAsSearchResult(DataRow dr)
        {
            // Direct casts: a DBNull in OFF_Id, WCA_Id, WCA_Name or WCA_Active throws
            // InvalidCastException, so the stored procedure must return non-null values for them.
            OFF_Id = (int)dr["OFF_Id"];
            WCA_Id = (int)dr["WCA_Id"];
            WCA_Name = (string)dr["WCA_Name"];
            WCA_Active = (bool)dr["WCA_Active"];
            // Convert.ToBoolean also accepts numeric values and turns a non-zero integer into
            // true. The (bool) casts above only accept a boxed boolean.
            IsDefault = Convert.ToBoolean(dr["WCA_Default"]);
        }

        /// <summary>
        /// Calling LoadAsSearchResult first means a full load needs every search column plus all
        /// the columns below. A missing column makes the indexer throw ArgumentException partway
        /// through, leaving earlier fields set and later ones unchanged.
        /// </summary>
        public void Load(DataRow dr)
        {
            //Load the basic fields
            LoadAsSearchResult(dr);

            //Load the remaining fields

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
            // Unlike the helper-based reads around it, the description is a direct cast, so a
            // DBNull description throws InvalidCastException.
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
            // The Calculate and OnlyIf flags are direct casts and must be non-null in the row.
            WCA_CalculateVolume = (bool)dr["WCA_CalculateVolume"];
            WCA_CalculateVolumeOnlyIfStackable = (bool)dr["WCA_CalculateVolumeOnlyIfStackable"];
            WCA_VolumeMaxLength = Util.CheckForNullableDecimal(dr["WCA_VolumeMaxLength"]);
            WCA_VolumeMaxWidth = Util.CheckForNullableDecimal(dr["WCA_VolumeMaxWidth"]);
            WCA_VolumeMaxHeight = Util.CheckForNullableDecimal(dr["WCA_VolumeMaxHeight"]);
            WCA_CalculateLoadMeter = (bool)dr["WCA_CalculateLoadMeter"];
            WCA_CalculateLoadMeterOnlyIfNoVolume = (bool)dr["WCA_CalculateLoadMeterOnlyIfNoVolume"];
            WCA_CalculateLoadMeterOnlyIfNoLengthWeight = (bool)dr["WCA_CalculateLoadMeterOnlyIfNoLengthWeight"];
            // Replaces the constructor value of 2.4 with the row value. A DBNull here throws
            // instead of keeping 2.4.
            WCA_LoadMeterPerSquareMeter = (decimal)dr["WCA_LoadMeterPerSquareMeter"];
            WCA_LoadMeterMaxLength = Util.CheckForNullableDecimal(dr["WCA_LoadMeterMaxLength"]);
            WCA_LoadMeterMaxWidth = Util.CheckForNullableDecimal(dr["WCA_LoadMeterMaxWidth"]);
            WCA_LoadMeterMaxHeight = Util.CheckForNullableDecimal(dr["WCA_LoadMeterMaxHeight"]);
            WCA_CalculatePallet = (bool)dr["WCA_CalculatePallet"];
            WCA_CalculatePalletOnlyIfMultipleOfPalletSize = (bool)dr["WCA_CalculatePalletOnlyIfMultipleOfPalletSize"];
            WCA_PalletLength = Util.CheckForNullableDecimal(dr["WCA_PalletLength"]);
            WCA_PalletWidth = Util.CheckForNullableDecimal(dr["WCA_PalletWidth"]);
            // Replaces the constructor value of 0.4 in the same way, and a DBNull here throws too.
            WCA_PalletPerLoadMeter = (decimal)dr["WCA_PalletPerLoadMeter"];
            WCA_PalletMaxLength = Util.CheckForNullableDecimal(dr["WCA_PalletMaxLength"]);
            WCA_PalletMaxWidth = Util.CheckForNullableDecimal(dr["WCA_PalletMaxWidth"]);
            WCA_PalletMaxHeight = Util.CheckForNullableDecimal(dr["WCA_PalletMaxHeight"]);
            // Both pricing and quantity flags are direct casts, so these last two columns must
            // also be non-null.
            WCA_PricingWeightPerPackage = (bool)dr["WCA_PricingWeightPerPackage"];
            WCA_IgnoreQuantityCalculatingPackages = (bool)dr["WCA_IgnoreQuantityCalculatingPackages"];
        }
    }
}
