/*
 * Maps one length rule row onto a model. Load only passes through to LoadAsSearchResult, so search
 * rows and full rows need the same set of columns.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

public class LengthRule : ModelBase
{
    public int LRU_Id { get; set; }
    public int LRU_LRS_Id { get; set; }
    public decimal? LRU_Width { get; set; }
    public decimal? LRU_Height { get; set; }
    public decimal? LRU_Depth { get; set; }
    public decimal? LRU_Weight { get; set; }
    public decimal? LRU_LengthWeightFactor { get; set; }
    public decimal? LRU_FixedWeight { get; set; }
    public int LRU_Order { get; set; }

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        LRU_Id = (int)dr["LRU_Id"];
        LRU_LRS_Id = (int)dr["LRU_LRS_Id"];
        // The six measurement columns go through Util.CheckForNullableDecimal into nullable
        // fields. The id, set id and order are cast directly instead, so DBNull in any of those
        // three throws InvalidCastException.
        LRU_Width = Util.CheckForNullableDecimal(dr["LRU_Width"]);
        LRU_Height = Util.CheckForNullableDecimal(dr["LRU_Height"]);
        LRU_Depth = Util.CheckForNullableDecimal(dr["LRU_Depth"]);
        LRU_Weight = Util.CheckForNullableDecimal(dr["LRU_Weight"]);
        LRU_LengthWeightFactor = Util.CheckForNullableDecimal(dr["LRU_LengthWeightFactor"]);
        LRU_FixedWeight = Util.CheckForNullableDecimal(dr["LRU_FixedWeight"]);
        LRU_Order = (int)dr["LRU_Order"];
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
