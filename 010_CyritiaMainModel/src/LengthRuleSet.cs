/*
 * Holds a length rule set: its size limits, its stacking and summing flags, and its child rules,
 * loaded from a data row in two stages. LoadAsSearchResult reads only the id, name and active
 * state. Load runs it first and then reads the limits and flags, so calling only the search load
 * leaves those at their constructor or type defaults. The constructor creates the LengthRules list
 * empty, and neither load fills it.
 */
using System.Collections.Generic;
using System.Data;
using System.Text.Json.Serialization;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

public class LengthRuleSet : ModelBase
{
    public int LRS_Id { get; set; }
    public string LRS_Name { get; set; }
    public string LRS_Descr { get; set; }
    /// <summary>
    /// The Never condition keeps this value in System.Text.Json output even when the serializer
    /// options skip default values, so a zero minimum is still written.
    /// </summary>
    [property: JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public decimal LRS_MinimumLength { get; set; }
    public decimal? LRS_LowestLengthWeight { get; set; }
    public decimal? LRS_MaxLength { get; set; }
    public decimal? LRS_MaxWidth { get; set; }
    public decimal? LRS_MaxHeight { get; set; }
    public decimal? LRS_MaxHeightForDelivery { get; set; }
    public bool LRS_UseGreatestLength { get; set; }
    public bool LRS_UseGreatestWidth { get; set; }
    public bool LRS_UseSumOfLengths { get; set; }
    public bool LRS_UseSumOfWidths { get; set; }
    public bool LRS_OnlyIfStackable { get; set; }
    public bool LRS_OnlyIfNotStackable { get; set; }

    public List<LengthRule> LengthRules { get; set; }

    public LengthRuleSet()
    {
        LRS_Name = string.Empty;
        LRS_Descr = string.Empty;
        // A new set starts with a minimum length of 2.4; Load overwrites it with the row value.
        LRS_MinimumLength = (decimal)2.4;
        IsActive = true;
        LengthRules = new List<LengthRule>();
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        LRS_Id = (int)dr["LRS_Id"];
        // ToString turns a DBNull name into an empty string, where a direct cast would throw.
        LRS_Name = dr["LRS_Name"].ToString();
        IsActive = (bool)dr["LRS_Active"];
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        LRS_Descr = dr["LRS_Descr"].ToString();
        // Unlike the nullable limits below, the minimum length is cast directly, so this column
        // must never be DBNull.
        LRS_MinimumLength = (decimal)dr["LRS_MinimumLength"];
        LRS_LowestLengthWeight = Util.CheckForNullableDecimal(dr["LRS_LowestLengthWeight"]);
        LRS_MaxLength = Util.CheckForNullableDecimal(dr["LRS_MaxLength"]);
        LRS_MaxWidth = Util.CheckForNullableDecimal(dr["LRS_MaxWidth"]);
        LRS_MaxHeight = Util.CheckForNullableDecimal(dr["LRS_MaxHeight"]);
        LRS_MaxHeightForDelivery = Util.CheckForNullableDecimal(dr["LRS_MaxHeightForDelivery"]);
        LRS_UseGreatestLength = (bool)dr["LRS_UseGreatestLength"];
        LRS_UseGreatestWidth = (bool)dr["LRS_UseGreatestWidth"];
        LRS_UseSumOfLengths = (bool)dr["LRS_UseSumOfLengths"];
        LRS_UseSumOfWidths = (bool)dr["LRS_UseSumOfWidths"];
        LRS_OnlyIfStackable = (bool)dr["LRS_OnlyIfStackable"];
        LRS_OnlyIfNotStackable = (bool)dr["LRS_OnlyIfNotStackable"];
    }
}
