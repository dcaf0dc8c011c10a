/*
 * Holds one package row: links to related records, quantity and measurements, text fields,
 * delivery state, and a ManualChange flag beside each editable value. The constructor makes every
 * string empty. Load then copies each column from a DataRow and finally calls SetOriginalValues,
 * so that call sees the loaded row rather than the defaults.
 */
using NodaTime;
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model.Order
{
    public class Package : OrderModelBase
    {
        public override int Id {get => this.PAC_Id; set => this.PAC_Id = value;}

        public int PAC_Id { get; set; }
        /// <summary>
        /// The related-record ids are plain ints. Load reads most of them through
        /// CheckForNullInteger, so what they hold for an absent link depends on that helper.
        /// </summary>
        public int PAC_DEL_Id { get; set; }
        public int PAC_LCA_Id { get; set; }
        public int PAC_PAC_Id_Parent { get; set; }
        public int PAC_PAC_Id_Spawn { get; set; }
        public int PAC_PAC_Id_Combination { get; set; }
        public int PAC_PRO_Id { get; set; }
        public int DEL_Id_Spawn { get; set; }
        public int PAC_Quantity { get; set; }
        public decimal PAC_Weight { get; set; }
        public decimal PAC_Volume { get; set; }
        public decimal PAC_LoadMeter { get; set; }
        public decimal PAC_Area { get; set; }
        public decimal PAC_Width { get; set; }
        public decimal PAC_Height { get; set; }
        public decimal PAC_Depth { get; set; }
        public decimal PAC_ExtraDimension1 { get; set; }
        public decimal PAC_ExtraDimension2 { get; set; }
        public decimal PAC_ExtraDimension3 { get; set; }
        public decimal PAC_ExtraDimension4 { get; set; }
        public decimal PAC_ExtraDimension5 { get; set; }
        public string PAC_Text { get; set; }
        public string PAC_PackageType { get; set; }
        public string PAC_GoodsType { get; set; }
        public string PAC_PackageId { get; set; }
        public string PAC_LookupId { get; set; }
        public string PAC_AlertMessage { get; set; }
        public string PAC_ExternalId { get; set; }
        public string PAC_ExtraId1 { get; set; }
        public string PAC_ExtraId2 { get; set; }
        public string PAC_ExtraId3 { get; set; }
        public string PAC_ExtraId4 { get; set; }
        public string PAC_ExtraId5 { get; set; }
        public DateTime? PAC_MissingSince { get; set; }
        public LocalDate? PAC_DeliveryDate { get; set; }
        public bool PAC_Abandoned { get; set; }
        public bool PAC_Stackable { get; set; }
        
        /// <summary>
        /// tmpGuid, Remove, ManualAdd and HasDefaultPackageType are not read by Load, so after
        /// loading they keep their type defaults.
        /// </summary>
        public Guid tmpGuid { get; set; }
        public bool Remove { get; set; }
        public bool ManualAdd { get; set; }
        public bool HasDefaultPackageType { get; set; }

        /// <summary>
        /// There is one flag per editable value, loaded from matching columns. Nothing in this
        /// class reads them; they are only stored.
        /// </summary>
        public bool PAC_VolumeManualChange { get; set; }
        public bool PAC_AreaManualChange { get; set; }
        public bool PAC_LoadMeterManualChange { get; set; }
        public bool PAC_QuantityManualChange { get; set; }
        public bool PAC_WeightManualChange { get; set; }
        public bool PAC_WidthManualChange { get; set; }
        public bool PAC_HeightManualChange { get; set; }
        public bool PAC_DepthManualChange { get; set; }
        public bool PAC_ExtraDimension1ManualChange { get; set; }
        public bool PAC_ExtraDimension2ManualChange { get; set; }
        public bool PAC_ExtraDimension3ManualChange { get; set; }
        public bool PAC_ExtraDimension4ManualChange { get; set; }
        public bool PAC_ExtraDimension5ManualChange { get; set; }
        public bool PAC_GoodsTypeManualChange { get; set; }
        public bool PAC_TextManualChange { get; set; }
        public bool PAC_StackableManualChange { get; set; }

        /// <summary>
        /// Only the strings are initialised, so a new package starts with no null strings. Numbers
        /// start at 0 and flags at false, and PAC_DeliveryDate is set to null explicitly.
        /// </summary>
        public Package()
        {
            this.PAC_Text = "";
            this.PAC_PackageType = "";
            this.PAC_GoodsType = "";
            this.PAC_PackageId = "";
            this.PAC_LookupId = "";
            this.PAC_AlertMessage = "";
            this.PAC_ExternalId = "";
            this.PAC_ExtraId1 = "";
            this.PAC_ExtraId2 = "";
            this.PAC_ExtraId3 = "";
            this.PAC_ExtraId4 = "";
            this.PAC_ExtraId5 = "";
            this.PAC_DeliveryDate = null;
        }

        public void Load(DataRow dr)
        {
            // OFF_Id and PAC_Id are unboxed directly and must hold non-null int values. The
            // related ids go through CheckForNullInteger instead.
            this.OFF_Id = (int)dr["OFF_Id"];
            this.PAC_Id = (int)dr["PAC_Id"];
            this.PAC_DEL_Id = Util.CheckForNullInteger(dr["PAC_DEL_Id"]);
            this.PAC_LCA_Id = Util.CheckForNullInteger(dr["PAC_LCA_Id"]);
            this.PAC_PAC_Id_Spawn = Util.CheckForNullInteger(dr["PAC_PAC_Id_Spawn"]);
            this.PAC_PAC_Id_Combination = Util.CheckForNullInteger(dr["PAC_PAC_Id_Combination"]);
            this.PAC_PRO_Id = Util.CheckForNullInteger(dr["PAC_PRO_Id"]);
            this.DEL_Id_Spawn = Util.CheckForNullInteger(dr["DEL_Id_Spawn"]);
            // Unboxing needs the cell's exact type: an int column stored as a long, or a decimal
            // column stored as a double, throws InvalidCastException, as does DBNull. These
            // columns must therefore be non-null and typed exactly.
            this.PAC_Quantity = (int)dr["PAC_Quantity"];
            this.PAC_Weight = (decimal)dr["PAC_Weight"];
            this.PAC_Volume = (decimal)dr["PAC_Volume"];
            this.PAC_LoadMeter = (decimal)dr["PAC_LoadMeter"];
            this.PAC_Area = (decimal)dr["PAC_Area"];
            this.PAC_Width = (decimal)dr["PAC_Width"];
            this.PAC_Height = (decimal)dr["PAC_Height"];
            this.PAC_Depth = (decimal)dr["PAC_Depth"];
            this.PAC_ExtraDimension1 = (decimal)dr["PAC_ExtraDimension1"];
            this.PAC_ExtraDimension2 = (decimal)dr["PAC_ExtraDimension2"];
            this.PAC_ExtraDimension3 = (decimal)dr["PAC_ExtraDimension3"];
            this.PAC_ExtraDimension4 = (decimal)dr["PAC_ExtraDimension4"];
            this.PAC_ExtraDimension5 = (decimal)dr["PAC_ExtraDimension5"];
            // Each string here is a direct cast and must be non-null; only PAC_LookupId goes
            // through CheckForNullString.
            this.PAC_Text = (string)dr["PAC_Text"];
            this.PAC_PackageType = (string)dr["PAC_PackageType"];
            this.PAC_GoodsType = (string)dr["PAC_GoodsType"];
            this.PAC_PackageId = (string)dr["PAC_PackageId"];
            this.PAC_LookupId = Util.CheckForNullString(dr["PAC_LookupId"]);
            this.PAC_AlertMessage = (string)dr["PAC_AlertMessage"];
            this.PAC_ExternalId = (string)dr["PAC_ExternalId"];
            this.PAC_ExtraId1 = (string)dr["PAC_ExtraId1"];
            this.PAC_ExtraId2 = (string)dr["PAC_ExtraId2"];
            this.PAC_ExtraId3 = (string)dr["PAC_ExtraId3"];
            this.PAC_ExtraId4 = (string)dr["PAC_ExtraId4"];
            this.PAC_ExtraId5 = (string)dr["PAC_ExtraId5"];
            // PAC_MissingSince stays a DateTime while PAC_DeliveryDate is a NodaTime LocalDate, so
            // each uses its own helper.
            this.PAC_MissingSince = Util.CheckForNullableDate(dr["PAC_MissingSince"]);
            this.PAC_DeliveryDate = Util.CheckForNullableLocalDate(dr["PAC_DeliveryDate"]);
            this.PAC_Abandoned = (bool)dr["PAC_Abandoned"];
            this.PAC_Stackable = (bool)dr["PAC_Stackable"];
            // All ManualChange columns are read as non-null bools.
            this.PAC_VolumeManualChange = (bool)dr["PAC_VolumeManualChange"];
            this.PAC_AreaManualChange = (bool)dr["PAC_AreaManualChange"];
            this.PAC_LoadMeterManualChange = (bool)dr["PAC_LoadMeterManualChange"];
            this.PAC_QuantityManualChange = (bool)dr["PAC_QuantityManualChange"];
            this.PAC_WeightManualChange = (bool)dr["PAC_WeightManualChange"];
            this.PAC_WidthManualChange = (bool)dr["PAC_WidthManualChange"];
            this.PAC_HeightManualChange = (bool)dr["PAC_HeightManualChange"];
            this.PAC_DepthManualChange = (bool)dr["PAC_DepthManualChange"];
            this.PAC_ExtraDimension1ManualChange = (bool)dr["PAC_ExtraDimension1ManualChange"];
            this.PAC_ExtraDimension2ManualChange = (bool)dr["PAC_ExtraDimension2ManualChange"];
            this.PAC_ExtraDimension3ManualChange = (bool)dr["PAC_ExtraDimension3ManualChange"];
            this.PAC_ExtraDimension4ManualChange = (bool)dr["PAC_ExtraDimension4ManualChange"];
            this.PAC_ExtraDimension5ManualChange = (bool)dr["PAC_ExtraDimension5ManualChange"];
            this.PAC_TextManualChange = (bool)dr["PAC_TextManualChange"];
            this.PAC_GoodsTypeManualChange = (bool)dr["PAC_GoodsTypeManualChange"];
            this.PAC_StackableManualChange = (bool)dr["PAC_StackableManualChange"];
            // Runs after every assignment so it acts on the fully loaded package rather than on
            // constructor defaults. New columns should be read above this line.
            this.SetOriginalValues<Package>();
        }
    }
}
