/*
 * Holds one package row of a delivery, with its ids, counts, measures and free text, copied out of
 * a DataRow. Unlike most report rows here it uses public fields. Its string fields start as empty
 * strings, so a parameterless instance has no null text. The public Load can refill an existing
 * instance and overwrites every field.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.ReportData.Invoices;

public class DeliveryPackage
{
    public int OFF_Id;
    public int PAC_Id;
    /// <summary>
    /// Filled from the column DEL_Id rather than PAC_DEL_Id.
    /// </summary>
    public int PAC_DEL_Id;
    /// <summary>
    /// Apart from OFF_Id, PAC_Id and the delivery id, which are cast directly and must be non-null,
    /// the ids are read through the integer null-check helper.
    /// </summary>
    public int PAC_PAC_Id_Combination;
    public int PAC_PRO_Id;
    public int DEL_DEL_Id_Combination;
    public int SHI_DEL_Id_Consignment;
    public decimal PAC_Quantity;
    public decimal PAC_Weight;
    public decimal PAC_Volume;
    public decimal PAC_Loadmeter;
    public decimal PAC_Area;
    public decimal PAC_Width;
    public decimal PAC_Height;
    public decimal PAC_Depth;
    public decimal PAC_ExtraDimension1;
    public decimal PAC_ExtraDimension2;
    public decimal PAC_ExtraDimension3;
    public decimal PAC_ExtraDimension4;
    public decimal PAC_ExtraDimension5;
    /// <summary>
    /// Initialized to empty; Load replaces them through ToString, which also yields empty for
    /// DBNull, so these fields stay non-null either way.
    /// </summary>
    public string PAC_Text = string.Empty;
    public string PAC_PackageType = string.Empty;
    public string PAC_GoodsType = string.Empty;
    public string PAC_PackageId = string.Empty;

    public DeliveryPackage()
    {
    }

    public DeliveryPackage(DataRow dr)
    {
        Load(dr);
    }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        PAC_Id = (int)dr["PAC_Id"];
        PAC_DEL_Id = (int)dr["DEL_Id"];
        PAC_PAC_Id_Combination = Util.CheckForNullInteger(dr["PAC_PAC_Id_Combination"]);
        PAC_PRO_Id = Util.CheckForNullInteger(dr["PAC_PRO_Id"]);
        DEL_DEL_Id_Combination = Util.CheckForNullInteger(dr["DEL_DEL_Id_Combination"]);
        SHI_DEL_Id_Consignment = Util.CheckForNullInteger(dr["SHI_DEL_Id_Consignment"]);
        PAC_Text = dr["PAC_Text"].ToString();
        PAC_PackageType = dr["PAC_PackageType"].ToString();
        PAC_GoodsType = dr["PAC_GoodsType"].ToString();
        PAC_PackageId = dr["PAC_PackageId"].ToString();
        // Every measure, the five extra dimensions included, goes through the decimal null-check
        // helper into a non-nullable decimal field.
        PAC_Quantity = Util.CheckForNullDecimal(dr["PAC_Quantity"]);
        PAC_Weight = Util.CheckForNullDecimal(dr["PAC_Weight"]);
        PAC_Volume = Util.CheckForNullDecimal(dr["PAC_Volume"]);
        PAC_Loadmeter = Util.CheckForNullDecimal(dr["PAC_Loadmeter"]);
        PAC_Area = Util.CheckForNullDecimal(dr["PAC_Area"]);
        PAC_Width = Util.CheckForNullDecimal(dr["PAC_Width"]);
        PAC_Height = Util.CheckForNullDecimal(dr["PAC_Height"]);
        PAC_Depth = Util.CheckForNullDecimal(dr["PAC_Depth"]);
        PAC_ExtraDimension1 = Util.CheckForNullDecimal(dr["PAC_ExtraDimension1"]);
        PAC_ExtraDimension2 = Util.CheckForNullDecimal(dr["PAC_ExtraDimension2"]);
        PAC_ExtraDimension3 = Util.CheckForNullDecimal(dr["PAC_ExtraDimension3"]);
        PAC_ExtraDimension4 = Util.CheckForNullDecimal(dr["PAC_ExtraDimension4"]);
        PAC_ExtraDimension5 = Util.CheckForNullDecimal(dr["PAC_ExtraDimension5"]);
    }
}
