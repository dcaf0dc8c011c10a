/*
 * Holds one package row with string identifiers, quantity and measurements, descriptive texts,
 * missing and abandoned state, and a ManualChange flag for each measurement and for text, goods
 * type and stackable. The constructor seeds every string with an empty value. Load then reads the
 * whole row from a DataRow, since the static LoadAsSearchResult does nothing. Only PAC_DEL_Id,
 * PAC_LCA_Id and PAC_MissingSince go through Util helpers; every other column is cast directly and
 * must be present with its exact type.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class Package : ModelBase
{
    public int PAC_Id { get; set; }
    public int PAC_DEL_Id { get; set; }
    public string PAC_ExtraId1 { get; set; }
    public string PAC_ExtraId2 { get; set; }
    public string PAC_ExtraId3 { get; set; }
    public string PAC_ExtraId4 { get; set; }
    public string PAC_ExtraId5 { get; set; }
    public int PAC_Quantity { get; set; }
    /// <summary>
    /// All measurements are decimal, so the columns must box as decimal. A column of double, float
    /// or int type makes the unboxing cast in Load throw, even when its value would fit.
    /// </summary>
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
    /// <summary>
    /// PAC_PackageId is a string identifier, separate from the integer PAC_Id.
    /// </summary>
    public string PAC_PackageId { get; set; }
    public string PAC_AlertMessage { get; set; }
    public DateTime? PAC_MissingSince { get; set; }
    public bool PAC_Abandoned { get; set; }
    public bool PAC_Stackable { get; set; }
    /// <summary>
    /// Each ManualChange flag pairs with the field it names, for example PAC_AreaManualChange with
    /// PAC_Area. PackageType, PackageId, AlertMessage and the ExtraId strings have no such flag.
    /// </summary>
    public bool PAC_AreaManualChange { get; set; }
    public bool PAC_LoadMeterManualChange { get; set; }
    public bool PAC_VolumeManualChange { get; set; }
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
    public bool PAC_TextManualChange { get; set; }
    public bool PAC_GoodsTypeManualChange { get; set; }
    public bool PAC_StackableManualChange { get; set; }
    public int PAC_LCA_Id { get; set; }

    /// <summary>
    /// Only strings are seeded here. By language defaults, numbers start at 0, flags at false and
    /// PAC_MissingSince at null.
    /// </summary>
    public Package()
    {
        PAC_Text = string.Empty;
        PAC_PackageType = string.Empty;
        PAC_GoodsType = string.Empty;
        PAC_PackageId = string.Empty;
        PAC_AlertMessage = string.Empty;
        PAC_ExtraId1 = string.Empty;
        PAC_ExtraId2 = string.Empty;
        PAC_ExtraId3 = string.Empty;
        PAC_ExtraId4 = string.Empty;
        PAC_ExtraId5 = string.Empty;
    }

    public static void LoadAsSearchResult(DataRow dr) { }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        OFF_Id = (int)dr["OFF_Id"];
        PAC_Id = (int)dr["PAC_Id"];
        // The ExtraId strings are cast directly, so a DBNull in any of them throws instead of
        // keeping the constructor's empty value.
        PAC_ExtraId1 = (string)dr["PAC_ExtraId1"];
        PAC_ExtraId2 = (string)dr["PAC_ExtraId2"];
        PAC_ExtraId3 = (string)dr["PAC_ExtraId3"];
        PAC_ExtraId4 = (string)dr["PAC_ExtraId4"];
        PAC_ExtraId5 = (string)dr["PAC_ExtraId5"];
        // PAC_DEL_Id may be null in the row, while PAC_Quantity and every measurement below must
        // be present.
        PAC_DEL_Id = Util.CheckForNullInteger(dr["PAC_DEL_Id"]);
        PAC_Quantity = (int)dr["PAC_Quantity"];
        PAC_Weight = (decimal)dr["PAC_Weight"];
        PAC_Volume = (decimal)dr["PAC_Volume"];
        PAC_LoadMeter = (decimal)dr["PAC_LoadMeter"];
        PAC_Area = (decimal)dr["PAC_Area"];
        PAC_Width = (decimal)dr["PAC_Width"];
        PAC_Height = (decimal)dr["PAC_Height"];
        PAC_Depth = (decimal)dr["PAC_Depth"];
        PAC_ExtraDimension1 = (decimal)dr["PAC_ExtraDimension1"];
        PAC_ExtraDimension2 = (decimal)dr["PAC_ExtraDimension2"];
        PAC_ExtraDimension3 = (decimal)dr["PAC_ExtraDimension3"];
        PAC_ExtraDimension4 = (decimal)dr["PAC_ExtraDimension4"];
        PAC_ExtraDimension5 = (decimal)dr["PAC_ExtraDimension5"];
        PAC_Text = (string)dr["PAC_Text"];
        PAC_PackageType = (string)dr["PAC_PackageType"];
        PAC_GoodsType = (string)dr["PAC_GoodsType"];
        PAC_PackageId = (string)dr["PAC_PackageId"];
        PAC_AlertMessage = (string)dr["PAC_AlertMessage"];
        // This is the only nullable date. Every other value read after it is a flag cast directly
        // from the row.
        PAC_MissingSince = Util.CheckForNullableDate(dr["PAC_MissingSince"]);
        PAC_Abandoned = (bool)dr["PAC_Abandoned"];
        PAC_Stackable = (bool)dr["PAC_Stackable"];
        // The flags are read in a different order from their declarations, with Volume before
        // Area. Each assignment is independent, so the order has no effect.
        PAC_VolumeManualChange = (bool)dr["PAC_VolumeManualChange"];
        PAC_AreaManualChange = (bool)dr["PAC_AreaManualChange"];
        PAC_LoadMeterManualChange = (bool)dr["PAC_LoadMeterManualChange"];
        PAC_QuantityManualChange = (bool)dr["PAC_QuantityManualChange"];
        PAC_WeightManualChange = (bool)dr["PAC_WeightManualChange"];
        PAC_WidthManualChange = (bool)dr["PAC_WidthManualChange"];
        PAC_HeightManualChange = (bool)dr["PAC_HeightManualChange"];
        PAC_DepthManualChange = (bool)dr["PAC_DepthManualChange"];
        PAC_ExtraDimension1ManualChange = (bool)dr["PAC_ExtraDimension1ManualChange"];
        PAC_ExtraDimension2ManualChange = (bool)dr["PAC_ExtraDimension2ManualChange"];
        PAC_ExtraDimension3ManualChange = (bool)dr["PAC_ExtraDimension3ManualChange"];
        PAC_ExtraDimension4ManualChange = (bool)dr["PAC_ExtraDimension4ManualChange"];
        PAC_ExtraDimension5ManualChange = (bool)dr["PAC_ExtraDimension5ManualChange"];
        PAC_TextManualChange = (bool)dr["PAC_TextManualChange"];
        PAC_GoodsTypeManualChange = (bool)dr["PAC_GoodsTypeManualChange"];
        PAC_StackableManualChange = (bool)dr["PAC_StackableManualChange"];
        // PAC_LCA_Id goes through the same null helper as PAC_DEL_Id and may be null in the row.
        PAC_LCA_Id = Util.CheckForNullInteger(dr["PAC_LCA_Id"]);
    }
}
