/*
 * Records one correction of a package's measurements together with the figures stored beside it.
 * It keeps four groups of values: the corrected dimensions, a snapshot of the package's own
 * values, the order's calculated totals with pricing weight and price, and the new pricing weight
 * and price. There is no constructor, so a new instance starts with zeros and nulls. Load fills
 * every column and then calls SetOriginalValues.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model.Order
{
    public class PackageWeightCorrection : OrderModelBase
    {
        public override int Id { get => this.PWC_Id; set => this.PWC_Id = value; }
        public int PWC_Id { get; set; }
        public int PWC_PAC_Id { get; set; }
        public int PWC_USR_Id { get; set; }

        /// <summary>
        /// The corrected values are nullable, unlike the package snapshot below, so each can be
        /// empty on its own.
        /// </summary>
        public decimal? PWC_Weight { get; set; }
        public decimal? PWC_Volume { get; set; }
        public decimal? PWC_LoadMeter { get; set; }
        public decimal? PWC_Area { get; set; }
        public decimal? PWC_Height { get; set; }
        public decimal? PWC_Width { get; set; }
        public decimal? PWC_Depth { get; set; }

        /// <summary>
        /// The package snapshot is read by direct decimal unboxing. Each column must be non-null
        /// and decimal-typed, or Load throws InvalidCastException.
        /// </summary>
        public decimal PWC_OriginalPackageWeight { get; set; }
        public decimal PWC_OriginalPackageVolume { get; set; }
        public decimal PWC_OriginalPackageLoadMeter { get; set; }
        public decimal PWC_OriginalPackageArea { get; set; }
        public decimal PWC_OriginalPackageHeight { get; set; }
        public decimal PWC_OriginalPackageWidth { get; set; }
        public decimal PWC_OriginalPackageDepth { get; set; }


        /// <summary>
        /// These order-level figures are nullable and read through CheckForNullableDecimal, like
        /// the corrected values.
        /// </summary>
        public decimal? PWC_OriginalOrderCalculatedWeight { get; set; }
        public decimal? PWC_OriginalOrderCalculatedVolume { get; set; }
        public decimal? PWC_OriginalOrderCalculatedLoadMeter { get; set; }
        public decimal? PWC_OriginalOrderCalculatedArea { get; set; }

        public decimal? PWC_OriginalOrderPricingWeight { get; set; }
        public decimal? PWC_OriginalOrderPrice { get; set; }

        public decimal? PWC_NewOrderPrice { get; set; }
        public decimal? PWC_NewOrderPricingWeight { get; set; }


        /// <summary>
        /// PWC_CreateDate is unboxed directly, so a DBNull or non-DateTime cell throws.
        /// </summary>
        public DateTime PWC_CreateDate { get; set; }


        public void Load(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.PWC_Id = (int)dr["PWC_Id"];
            this.PWC_PAC_Id = (int)dr["PWC_PAC_Id"];
            this.PWC_USR_Id = (int)dr["PWC_USR_Id"];
            this.PWC_Weight = Util.CheckForNullableDecimal(dr["PWC_Weight"]);
            this.PWC_Volume = Util.CheckForNullableDecimal(dr["PWC_Volume"]);
            this.PWC_LoadMeter = Util.CheckForNullableDecimal(dr["PWC_LoadMeter"]);
            this.PWC_Area = Util.CheckForNullableDecimal(dr["PWC_Area"]);
            this.PWC_Height = Util.CheckForNullableDecimal(dr["PWC_Height"]);
            this.PWC_Width = Util.CheckForNullableDecimal(dr["PWC_Width"]);
            this.PWC_Depth = Util.CheckForNullableDecimal(dr["PWC_Depth"]);
            this.PWC_OriginalPackageWeight = (decimal)dr["PWC_OriginalPackageWeight"];
            this.PWC_OriginalPackageVolume = (decimal)dr["PWC_OriginalPackageVolume"];
            this.PWC_OriginalPackageLoadMeter = (decimal)dr["PWC_OriginalPackageLoadMeter"];
            this.PWC_OriginalPackageArea = (decimal)dr["PWC_OriginalPackageArea"];
            this.PWC_OriginalPackageHeight = (decimal)dr["PWC_OriginalPackageHeight"];
            this.PWC_OriginalPackageWidth = (decimal)dr["PWC_OriginalPackageWidth"];
            this.PWC_OriginalPackageDepth = (decimal)dr["PWC_OriginalPackageDepth"];
            this.PWC_OriginalOrderCalculatedWeight = Util.CheckForNullableDecimal(dr["PWC_OriginalOrderCalculatedWeight"]);
            this.PWC_OriginalOrderCalculatedVolume = Util.CheckForNullableDecimal(dr["PWC_OriginalOrderCalculatedVolume"]);
            this.PWC_OriginalOrderCalculatedLoadMeter = Util.CheckForNullableDecimal(dr["PWC_OriginalOrderCalculatedLoadMeter"]);
            this.PWC_OriginalOrderCalculatedArea = Util.CheckForNullableDecimal(dr["PWC_OriginalOrderCalculatedArea"]);
            this.PWC_OriginalOrderPricingWeight = Util.CheckForNullableDecimal(dr["PWC_OriginalOrderPricingWeight"]);
            this.PWC_OriginalOrderPrice = Util.CheckForNullableDecimal(dr["PWC_OriginalOrderPrice"]);
            this.PWC_NewOrderPrice = Util.CheckForNullableDecimal(dr["PWC_NewOrderPrice"]);
            this.PWC_NewOrderPricingWeight = Util.CheckForNullableDecimal(dr["PWC_NewOrderPricingWeight"]);
            this.PWC_CreateDate = (DateTime)dr["PWC_CreateDate"];

            // Runs after every column is read, so it acts on the complete correction.
            this.SetOriginalValues<PackageWeightCorrection>();
        }
    }
}
