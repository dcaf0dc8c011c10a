/*
 * Carries one package record's columns as flat PAC_ properties, next to OFF_Id and an EDT_Id
 * grouped under internal. Quantity and measures are non-nullable, so an unset value reads as 0
 * rather than null. Most measures and several text fields have a matching bool ...ManualChange
 * flag. Dates mix a nullable DateTime with a NodaTime LocalDate.
 */
using Cyritia.Main.Model;
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureSavePackageParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj structure
    public int PAC_Id { get; set; }
    public int PAC_DEL_Id { get; set; }
    public int PAC_LCA_Id { get; set; }
    public int PAC_PAC_Id_Spawn { get; set; }
    public int PAC_PAC_Id_Combination { get; set; }
    public int PAC_PRO_Id { get; set; }
    public int PAC_Quantity { get; set; }
    /// <summary>
    /// Plain decimal rather than decimal?, so an absent weight and a weight of 0 look the same
    /// here; the unknown-package correction parameter uses decimal? instead.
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
    public string PAC_PackageId { get; set; }
    public string PAC_AlertMessage { get; set; }
    public string PAC_ExternalId { get; set; }
    public string PAC_ExtraId1 { get; set; }
    public string PAC_ExtraId2 { get; set; }
    public string PAC_ExtraId3 { get; set; }
    public string PAC_ExtraId4 { get; set; }
    public string PAC_ExtraId5 { get; set; }
    public bool PAC_Stackable { get; set; }
    public bool PAC_Abandoned { get; set; }
    /// <summary>
    /// Each ManualChange flag is a separate bool that starts false; the class does not keep it in
    /// step with its value, so whoever fills this object sets both.
    /// </summary>
    public bool PAC_VolumeManualChange { get; set; }
    public bool PAC_LoadMeterManualChange { get; set; }
    public bool PAC_AreaManualChange { get; set; }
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
    /// <summary>
    /// PAC_MissingSince is a DateTime that carries a time of day, while PAC_DeliveryDate is a
    /// NodaTime LocalDate, a calendar date with no time or zone; both are null until set.
    /// </summary>
    public DateTime? PAC_MissingSince { get; set; }
    public LocalDate? PAC_DeliveryDate { get; set; }

    // internal
    public int EDT_Id { get; set; }
}
