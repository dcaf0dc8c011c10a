/*
 * Holds one set of size values and flags read from a row: a required minimum length; optional
 * maximum length, width, height and delivery height; an optional lowest-length weight; four flags
 * named for greatest or summed lengths and widths; and two stackability flags. LoadAsSearchResult
 * fills everything in one pass, and Load and the row constructor delegate to it. The class stores
 * these values but applies none of them itself.
 */
namespace Cyritia.Main.Model.Cache;

using System.Data;

using Cyritia.Main.Utility;

public class LengthRuleSet : CacheItemModelBase
{
    #region Properties
    /// <summary>
    /// LRS_MinimumLength is a plain decimal cast directly and must be present. Every other
    /// dimension is a decimal? read through Util.CheckForNullableDecimal.
    /// </summary>
    public decimal LRS_MinimumLength { get; set; }
    public decimal? LRS_LowestLengthWeight { get; set; }
    public decimal? LRS_MaxLength { get; set; }
    public decimal? LRS_MaxWidth { get; set; }
    public decimal? LRS_MaxHeight { get; set; }
    public decimal? LRS_MaxHeightForDelivery { get; set; }
    /// <summary>
    /// The two stackability flags and the four greatest/sum flags are independent bools. The loader
    /// does not check how they combine, so, for example, both stackability flags can be true at
    /// once.
    /// </summary>
    public bool LRS_OnlyIfStackable { get; set; }
    public bool LRS_OnlyIfNotStackable { get; set; }
    public bool LRS_UseGreatestLength { get; set; }
    public bool LRS_UseGreatestWidth { get; set; }
    public bool LRS_UseSumOfLengths { get; set; }
    public bool LRS_UseSumOfWidths { get; set; }
    #endregion

    #region Methods
    public LengthRuleSet() { }
    public LengthRuleSet(DataRow dr)
    {
        this.Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["LRS_Id"];
        this.Name = (string)dr["LRS_Name"];
        this.LRS_MinimumLength = (decimal)dr["LRS_MinimumLength"];
        this.LRS_LowestLengthWeight = Util.CheckForNullableDecimal(dr["LRS_LowestLengthWeight"]);
        this.LRS_MaxLength = Util.CheckForNullableDecimal(dr["LRS_MaxLength"]);
        this.LRS_MaxWidth = Util.CheckForNullableDecimal(dr["LRS_MaxWidth"]);
        this.LRS_MaxHeight = Util.CheckForNullableDecimal(dr["LRS_MaxHeight"]);
        this.LRS_MaxHeightForDelivery = Util.CheckForNullableDecimal(dr["LRS_MaxHeightForDelivery"]);
        // The flags are assigned in a different order from their declaration. This has no effect,
        // since each line reads its own column.
        this.LRS_UseGreatestLength = (bool)dr["LRS_UseGreatestLength"];
        this.LRS_UseGreatestWidth = (bool)dr["LRS_UseGreatestWidth"];
        this.LRS_UseSumOfLengths = (bool)dr["LRS_UseSumOfLengths"];
        this.LRS_UseSumOfWidths = (bool)dr["LRS_UseSumOfWidths"];
        this.LRS_OnlyIfStackable = (bool)dr["LRS_OnlyIfStackable"];
        this.LRS_OnlyIfNotStackable = (bool)dr["LRS_OnlyIfNotStackable"];
        this.IsActive = (bool)dr["LRS_Active"];
    }

    public void Load(DataRow dr)
    {
        this.LoadAsSearchResult(dr);
    }
    #endregion
}
