/*
 * Holds one set of goods dimensions (weight, volume, area, load meter, package count, five extra
 * dimensions, length weight, length, width and height), plus goods type, text and three warning
 * texts. Every value is nullable, so any of them can be left empty. DimensionDataWithPackages adds
 * a list that pairs each Package with its own DimensionData.
 */
using Cyritia.Main.Order.Data;
using System.Collections.Generic;

namespace Cyritia.Main.Order.CalculateWeights
{
    public class DimensionData
    {
        public decimal? Weight { get; set; }

        public decimal? Volume { get; set; }

        public decimal? Area { get; set; }

        public decimal? LoadMeter { get; set; }

        public int? Packages { get; set; }

        public decimal? ExtraDimension1 { get; set; }

        public decimal? ExtraDimension2 { get; set; }

        public decimal? ExtraDimension3 { get; set; }

        public decimal? ExtraDimension4 { get; set; }

        public decimal? ExtraDimension5 { get; set; }

        public decimal? LengthWeight { get; set; }

        public decimal? Length { get; set; }

        public decimal? Width { get; set; }

        public decimal? Height { get; set; }


        public string GoodsType { get; set; }

        public string Text { get; set; }

        public string VolumeWarningText { get; set; }

        public string LoadMeterWarningText { get; set; }

        public string AreaWarningText { get; set; }

        /// <summary>
        /// Sets every property declared in this class back to null. It is not virtual and does not
        /// touch PackageDimensions, so a cleared DimensionDataWithPackages keeps its package list.
        /// </summary>
        public void Clear()
        {
            this.Weight = null;
            this.Volume = null;
            this.Area = null;
            this.LoadMeter = null;
            this.Packages = null;
            this.ExtraDimension1 = null;
            this.ExtraDimension2 = null;
            this.ExtraDimension3 = null;
            this.ExtraDimension4 = null;
            this.ExtraDimension5 = null;
            this.LengthWeight = null;
            this.Length = null;
            this.Width = null;
            this.Height = null;
            this.GoodsType = null;
            this.Text = null;
            this.VolumeWarningText = null;
            this.LoadMeterWarningText = null;
            this.AreaWarningText = null;
        }
    }

    /// <summary>
    /// PackageDimensions starts as an empty list, so callers can add pairs without a null check.
    /// </summary>
    public class DimensionDataWithPackages: DimensionData
    { 
        /// <summary>
        /// Can be used to predifined the count of packages, normally then order is null
        /// </summary>
        public List<(Package package, DimensionData OrderDimensions)> PackageDimensions { get; set; }= new();
    }
}
