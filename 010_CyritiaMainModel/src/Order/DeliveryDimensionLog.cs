/*
 * Holds one logged set of delivery dimensions. The constructor stamps DDL_LogTime with Time.Now,
 * so an entry created in code carries its creation time. Load replaces that time and every
 * measurement with the stored row values and then calls SetOriginalValues. All measurements are
 * nullable, so an unmeasured value stays null rather than becoming zero.
 */
using System;
using System.Data;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Order
{
    public class DeliveryDimensionLog : OrderModelBase
    {
        public override int Id
        {
            get => DDL_Id;
            set => DDL_Id = value;
        }
        public int DDL_Id { get; set; }
        public int DDL_DEL_Id { get; set; }
        public decimal? DDL_Volume { get; set; }
        public decimal? DDL_Area { get; set; }
        public decimal? DDL_LoadMeter { get; set; }
        public decimal? DDL_Length { get; set; }
        public decimal? DDL_Width { get; set; }
        public decimal? DDL_Weight { get; set; }
        public int? DDL_Packages { get; set; }
        public decimal? DDL_PricingWeight { get; set; }
        public decimal? DDL_ExtraDimension1 { get; set; }
        public decimal? DDL_ExtraDimension2 { get; set; }
        public decimal? DDL_ExtraDimension3 { get; set; }
        public decimal? DDL_ExtraDimension4 { get; set; }
        public decimal? DDL_ExtraDimension5 { get; set; }
        public DateTime DDL_LogTime { get; set; }

        /// <summary>
        /// Time.Now comes from the Cyritia.Main.AdjustedTime namespace, not DateTime.Now.
        /// </summary>
        public DeliveryDimensionLog() : base()
        {
            DDL_LogTime = Time.Now;
        }

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["" + nameof(OFF_Id) + ""];
            DDL_Id = (int)dr["" + nameof(DDL_Id) + ""];
            DDL_DEL_Id = (int)dr["" + nameof(DDL_DEL_Id) + ""];
            // Each measurement goes through CheckForNullableDecimal, and DDL_Packages goes through
            // CheckForNullableInteger, because a missing dimension is kept apart from a real zero.
            DDL_Volume = Util.CheckForNullableDecimal(dr["" + nameof(DDL_Volume) + ""]);
            DDL_Area = Util.CheckForNullableDecimal(dr["" + nameof(DDL_Area) + ""]);
            DDL_LoadMeter = Util.CheckForNullableDecimal(dr["" + nameof(DDL_LoadMeter) + ""]);
            DDL_Length = Util.CheckForNullableDecimal(dr["" + nameof(DDL_Length) + ""]);
            DDL_Width = Util.CheckForNullableDecimal(dr["" + nameof(DDL_Width) + ""]);
            DDL_Weight = Util.CheckForNullableDecimal(dr["" + nameof(DDL_Weight) + ""]);
            DDL_Packages = Util.CheckForNullableInteger(dr["" + nameof(DDL_Packages) + ""]);
            DDL_PricingWeight = Util.CheckForNullableDecimal(dr["" + nameof(DDL_PricingWeight) + ""]);
            DDL_ExtraDimension1 = Util.CheckForNullableDecimal(dr["" + nameof(DDL_ExtraDimension1) + ""]);
            DDL_ExtraDimension2 = Util.CheckForNullableDecimal(dr["" + nameof(DDL_ExtraDimension2) + ""]);
            DDL_ExtraDimension3 = Util.CheckForNullableDecimal(dr["" + nameof(DDL_ExtraDimension3) + ""]);
            DDL_ExtraDimension4 = Util.CheckForNullableDecimal(dr["" + nameof(DDL_ExtraDimension4) + ""]);
            DDL_ExtraDimension5 = Util.CheckForNullableDecimal(dr["" + nameof(DDL_ExtraDimension5) + ""]);
            // Cast directly, so a DBNull log time throws. Otherwise it overwrites the time set in
            // the constructor.
            DDL_LogTime = (DateTime)dr["" + nameof(DDL_LogTime) + ""];
            this.SetOriginalValues<DeliveryDimensionLog> (null);
        }
    }
}
