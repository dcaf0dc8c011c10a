/*
 * Holds one DLB_ balance row, with optional starting and ending quantities, plus the LIT_ name,
 * description and order. Load reads the LIT_ values from the same DataRow as the DLB_ columns, so
 * the query that feeds it must return the LIT_ columns too. The LIT_ strings and order are cast
 * directly and must be non-null.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class DeliveryLooseItemBalance : ModelBase
{
    public int DLB_Id { get; set; }
    public int DLB_DEL_Id { get; set; }
    public int DLB_LIT_Id { get; set; }
    /// <summary>
    /// Nullable, and read through Util.CheckForNullableInteger; no rule here ties the ending
    /// quantity to the starting one.
    /// </summary>
    public int? DLB_StartingQuantity { get; set; }
    public int? DLB_EndingQuantity { get; set; }
    public string LIT_Name { get; set; }
    public string LIT_Descr { get; set; }
    public int LIT_Order { get; set; }

    public DeliveryLooseItemBalance() : base()
    {
    }

    public static void LoadAsSearchResult(DataRow dr)
    {
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        OFF_Id = (int)dr["OFF_Id"];
        DLB_Id = (int)dr["DLB_Id"];
        DLB_DEL_Id = (int)dr["DLB_DEL_Id"];
        DLB_LIT_Id = (int)dr["DLB_LIT_Id"];
        DLB_StartingQuantity = Util.CheckForNullableInteger(dr["DLB_StartingQuantity"]);
        DLB_EndingQuantity = Util.CheckForNullableInteger(dr["DLB_EndingQuantity"]);
        LIT_Name = (string)dr["LIT_Name"];
        LIT_Descr = (string)dr["LIT_Descr"];
        LIT_Order = (int)dr["LIT_Order"];
    }
}
