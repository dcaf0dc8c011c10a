/*
 * Records one correction of a package's measurements, next to the values it replaced and the
 * order-level figures before and after. All twenty-six properties are filled from a DataRow with
 * the same column names: the decimals through CheckForNullDecimal and PWC_CreateDate through
 * CheckForNullDate. Nothing is derived here, so every comparison between old and new values is
 * left to the caller.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.StatisticsApi
{
    public class PackageWeightCorrection
    {
        public int PWC_Id { get; set; }
        public int PAC_Id { get; set; }
        public string PAC_PackageId { get; set; }
        /// <summary>
        /// The seven PWC_ measures without an Original prefix are weight, volume, load meter, area,
        /// height, width and depth. Each has a PWC_OriginalPackage counterpart below with the same
        /// suffix. When adding a measure, keep both lists in step and add both columns to the
        /// constructor.
        /// </summary>
        public decimal PWC_Weight { get; set; }
        public decimal PWC_Volume { get; set; }
        public decimal PWC_LoadMeter { get; set; }
        public decimal PWC_Area { get; set; }
        public decimal PWC_Height { get; set; }
        public decimal PWC_Width { get; set; }
        public decimal PWC_Depth { get; set; }
        public decimal PWC_OriginalPackageWeight { get; set; }
        public decimal PWC_OriginalPackageVolume { get; set; }
        public decimal PWC_OriginalPackageLoadMeter { get; set; }
        public decimal PWC_OriginalPackageArea { get; set; }
        public decimal PWC_OriginalPackageHeight { get; set; }
        public decimal PWC_OriginalPackageWidth { get; set; }
        public decimal PWC_OriginalPackageDepth { get; set; }
        /// <summary>
        /// The order figures form a before-and-after set. The before side has four calculated
        /// values plus a pricing weight and a price; the after side has only a pricing weight and a
        /// price. For example, a row with PWC_OriginalOrderPrice 120.00 and PWC_NewOrderPrice
        /// 135.50 keeps both values unchanged, and the 15.50 difference is not stored.
        /// </summary>
        public decimal PWC_OriginalOrderCalculatedWeight { get; set; }
        public decimal PWC_OriginalOrderCalculatedVolume { get; set; }
        public decimal PWC_OriginalOrderCalculatedLoadMeter { get; set; }
        public decimal PWC_OriginalOrderCalculatedArea { get; set; }
        public decimal PWC_OriginalOrderPricingWeight { get; set; }
        public decimal PWC_OriginalOrderPrice { get; set; }
        public decimal PWC_NewOrderPricingWeight { get; set; }
        public decimal PWC_NewOrderPrice { get; set; }
        public DateTime PWC_CreateDate { get; set; }



        public PackageWeightCorrection()
        { }

        /// <summary>
        /// Reads twenty-six columns by name. If the table lacks any of them, DataRow's indexer
        /// throws ArgumentException and no object is built, so each new property needs its column
        /// in the source table.
        /// </summary>
        public PackageWeightCorrection(DataRow dr)
        {
            PWC_Id = Util.CheckForNullInteger(dr["PWC_Id"]);
            PAC_Id = Util.CheckForNullInteger(dr["PAC_Id"]);
            PAC_PackageId = Util.CheckForNullString(dr["PAC_PackageId"]);
            PWC_Weight = Util.CheckForNullDecimal(dr["PWC_Weight"]);
            PWC_Volume = Util.CheckForNullDecimal(dr["PWC_Volume"]);
            PWC_LoadMeter = Util.CheckForNullDecimal(dr["PWC_LoadMeter"]);
            PWC_Area = Util.CheckForNullDecimal(dr["PWC_Area"]);
            PWC_Height = Util.CheckForNullDecimal(dr["PWC_Height"]);
            PWC_Width = Util.CheckForNullDecimal(dr["PWC_Width"]);
            PWC_Depth = Util.CheckForNullDecimal(dr["PWC_Depth"]);
            PWC_OriginalPackageWeight = Util.CheckForNullDecimal(dr["PWC_OriginalPackageWeight"]);
            PWC_OriginalPackageVolume = Util.CheckForNullDecimal(dr["PWC_OriginalPackageVolume"]);
            PWC_OriginalPackageLoadMeter = Util.CheckForNullDecimal(dr["PWC_OriginalPackageLoadMeter"]);
            PWC_OriginalPackageArea = Util.CheckForNullDecimal(dr["PWC_OriginalPackageArea"]);
            PWC_OriginalPackageHeight = Util.CheckForNullDecimal(dr["PWC_OriginalPackageHeight"]);
            PWC_OriginalPackageWidth = Util.CheckForNullDecimal(dr["PWC_OriginalPackageWidth"]);
            PWC_OriginalPackageDepth = Util.CheckForNullDecimal(dr["PWC_OriginalPackageDepth"]);
            PWC_OriginalOrderCalculatedWeight = Util.CheckForNullDecimal(dr["PWC_OriginalOrderCalculatedWeight"]);
            PWC_OriginalOrderCalculatedVolume = Util.CheckForNullDecimal(dr["PWC_OriginalOrderCalculatedVolume"]);
            PWC_OriginalOrderCalculatedLoadMeter = Util.CheckForNullDecimal(dr["PWC_OriginalOrderCalculatedLoadMeter"]);
            PWC_OriginalOrderCalculatedArea = Util.CheckForNullDecimal(dr["PWC_OriginalOrderCalculatedArea"]);
            PWC_OriginalOrderPricingWeight = Util.CheckForNullDecimal(dr["PWC_OriginalOrderPricingWeight"]);
            PWC_OriginalOrderPrice = Util.CheckForNullDecimal(dr["PWC_OriginalOrderPrice"]);
            PWC_NewOrderPricingWeight = Util.CheckForNullDecimal(dr["PWC_NewOrderPricingWeight"]);
            PWC_NewOrderPrice = Util.CheckForNullDecimal(dr["PWC_NewOrderPrice"]);
            PWC_CreateDate = Util.CheckForNullDate(dr["PWC_CreateDate"]);
        }

    }
}
