/*
 * Holds a product record read from a DataRow, with a name, codes, optional package quantity and
 * measures, goods-type text and usage flags. LoadAsSearchResult fills the ids, name, usage flags
 * and the base-class default and active flags. Load runs it first and then fills every remaining
 * column, so a full load never skips the search-result fields. A freshly constructed product has
 * empty strings, null measures and is active.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model;

public class Product : ModelBase
{
    #region Property(s)

    public int PRO_Id { get; set; }
    public int PRO_SEL_Id { get; set; }
    public int PRO_Order { get; set; }
    public string PRO_Name { get; set; }
    public string PRO_Code { get; set; }
    public string PRO_Descr { get; set; }
    public int? PRO_PackageQuantity { get; set; }
    public decimal? PRO_Weight { get; set; }
    public decimal? PRO_Volume { get; set; }
    public decimal? PRO_Area { get; set; }
    public decimal? PRO_LoadMeter { get; set; }
    public decimal? PRO_Width { get; set; }
    public decimal? PRO_Height { get; set; }
    public decimal? PRO_Depth { get; set; }
    public decimal? PRO_ExtraDimension1 { get; set; }
    public decimal? PRO_ExtraDimension2 { get; set; }
    public decimal? PRO_ExtraDimension3 { get; set; }
    public decimal? PRO_ExtraDimension4 { get; set; }
    public decimal? PRO_ExtraDimension5 { get; set; }
    public string PRO_GoodsType { get; set; }
    public string PRO_Text { get; set; }
    public bool PRO_DontOverrideSavedDimensions { get; set; }
    public bool PRO_UseAsProduct { get; set; }
    public bool PRO_UseAsPackageType { get; set; }

    #endregion Property(s)

    #region Constructor

    /// <summary>
    /// Strings start empty instead of null and the product starts active; the nullable measures
    /// stay null and the bool flags false until a load.
    /// </summary>
    public Product()
    {
        PRO_Name = string.Empty;
        PRO_Code = string.Empty;
        PRO_Descr = string.Empty;
        PRO_GoodsType = string.Empty;
        PRO_Text = string.Empty;
        IsActive = true;
    }

    #endregion Constructor

    #region Public Method(s)

    /// <summary>
    /// OFF_Id, PRO_Id, PRO_Name, PRO_Default and PRO_Active are cast directly, so DBNull in any of
    /// those columns throws InvalidCastException; the other columns go through Util helpers. A
    /// missing column makes the DataRow indexer throw ArgumentException.
    /// </summary>
    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        PRO_Id = (int)dr["PRO_Id"];
        PRO_SEL_Id = Util.CheckForNullInteger(dr["PRO_SEL_Id"]);
        PRO_Name = (string)dr["PRO_Name"];
        PRO_UseAsProduct = Util.CheckForNullBool(dr["PRO_UseAsProduct"]);
        PRO_UseAsPackageType = Util.CheckForNullBool(dr["PRO_UseAsPackageType"]);
        IsDefault = (bool)dr["PRO_Default"];
        IsActive = (bool)dr["PRO_Active"];
    }

    public void Load(DataRow dr)
    {
        // Must run first because it sets the ids, name and flags that this method does not read
        // again.
        LoadAsSearchResult(dr);
        PRO_Code = (string)dr["PRO_Code"];
        PRO_Descr = (string)dr["PRO_Descr"];
        PRO_PackageQuantity = Util.CheckForNullableInteger(dr["PRO_PackageQuantity"]);
        PRO_Weight = Util.CheckForNullableDecimal(dr["PRO_Weight"]);
        PRO_Volume = Util.CheckForNullableDecimal(dr["PRO_Volume"]);
        PRO_Area = Util.CheckForNullableDecimal(dr["PRO_Area"]);
        PRO_LoadMeter = Util.CheckForNullableDecimal(dr["PRO_LoadMeter"]);
        PRO_Width = Util.CheckForNullableDecimal(dr["PRO_Width"]);
        PRO_Height = Util.CheckForNullableDecimal(dr["PRO_Height"]);
        PRO_Depth = Util.CheckForNullableDecimal(dr["PRO_Depth"]);
        PRO_ExtraDimension1 = Util.CheckForNullableDecimal(dr["PRO_ExtraDimension1"]);
        PRO_ExtraDimension2 = Util.CheckForNullableDecimal(dr["PRO_ExtraDimension2"]);
        PRO_ExtraDimension3 = Util.CheckForNullableDecimal(dr["PRO_ExtraDimension3"]);
        PRO_ExtraDimension4 = Util.CheckForNullableDecimal(dr["PRO_ExtraDimension4"]);
        PRO_ExtraDimension5 = Util.CheckForNullableDecimal(dr["PRO_ExtraDimension5"]);
        // PRO_Code, PRO_Descr, PRO_GoodsType and PRO_Text are cast straight to string, so none of
        // these columns may hold DBNull for a full load to succeed.
        PRO_GoodsType = (string)dr["PRO_GoodsType"];
        PRO_Text = (string)dr["PRO_Text"];
        PRO_DontOverrideSavedDimensions = Util.CheckForNullBool(dr["PRO_DontOverrideSavedDimensions"]);
    }

    #endregion Public Method(s)
}
