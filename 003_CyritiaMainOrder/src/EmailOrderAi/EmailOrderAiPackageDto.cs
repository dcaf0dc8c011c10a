/*
 * Represents one extracted package line and copies its present values onto a Package entity.
 * IsEmpty lets the delivery DTO drop packages that carry no data before creating entities for
 * them.
 */
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order.EmailOrderAi;

public class EmailOrderAiPackageDto
{
    public int? PAC_Quantity { get; set; }
    public decimal? PAC_Weight { get; set; }
    public decimal? PAC_Volume { get; set; }
    public decimal? PAC_LoadMeter { get; set; }
    public decimal? PAC_Width { get; set; }
    public decimal? PAC_Height { get; set; }
    public decimal? PAC_Depth { get; set; }
    public string PAC_Text { get; set; }
    public string PAC_PackageType { get; set; }
    public string PAC_GoodsType { get; set; }
    public string PAC_PackageId { get; set; }

    /// <summary>
    /// True only when every numeric field is null and every string is null or empty; an explicit 0
    /// quantity makes the package non-empty.
    /// </summary>
    public bool IsEmpty =>
        PAC_Quantity == null &&
        PAC_Weight == null &&
        PAC_Volume == null &&
        PAC_LoadMeter == null &&
        PAC_Width == null &&
        PAC_Height == null &&
        PAC_Depth == null &&
        string.IsNullOrEmpty(PAC_Text) &&
        string.IsNullOrEmpty(PAC_PackageType) &&
        string.IsNullOrEmpty(PAC_GoodsType) &&
        string.IsNullOrEmpty(PAC_PackageId);

    /// <summary>
    /// Only present values are copied: numbers when they have a value, including 0, and strings
    /// when non-empty, so missing fields keep the Package's existing values.
    /// </summary>
    public void ApplyTo(Package package)
    {
        // A null target is ignored.
        if (package == null) return;

        if (PAC_Quantity.HasValue) package.PAC_Quantity = PAC_Quantity.Value;
        if (PAC_Weight.HasValue) package.PAC_Weight = PAC_Weight.Value;
        if (PAC_Volume.HasValue) package.PAC_Volume = PAC_Volume.Value;
        if (PAC_LoadMeter.HasValue) package.PAC_LoadMeter = PAC_LoadMeter.Value;
        if (PAC_Width.HasValue) package.PAC_Width = PAC_Width.Value;
        if (PAC_Height.HasValue) package.PAC_Height = PAC_Height.Value;
        if (PAC_Depth.HasValue) package.PAC_Depth = PAC_Depth.Value;
        if (!string.IsNullOrEmpty(PAC_Text)) package.PAC_Text = PAC_Text;
        if (!string.IsNullOrEmpty(PAC_PackageType)) package.PAC_PackageType = PAC_PackageType;
        if (!string.IsNullOrEmpty(PAC_GoodsType)) package.PAC_GoodsType = PAC_GoodsType;
        if (!string.IsNullOrEmpty(PAC_PackageId)) package.PAC_PackageId = PAC_PackageId;
    }
}
