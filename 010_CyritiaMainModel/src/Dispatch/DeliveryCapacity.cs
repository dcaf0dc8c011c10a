/*
 * Holds one delivery-capacity row of four integer DCA_ columns plus OFF_Id. Load casts each of
 * these directly to int, so every column must be present and non-null.
 */
using System;
using System.Data;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class DeliveryCapacity : ModelBase
{
    public int DCA_Id { get; set; }
    public int DCA_DEL_Id { get; set; }
    public int DCA_CAT_Id { get; set; }
    public int DCA_Quantity { get; set; }

    public DeliveryCapacity()
        : base()
    {
    }

    /// <summary>
    /// Empty; Load still calls it first, as in the other model classes.
    /// </summary>
    public static void LoadAsSearchResult(DataRow dr)
    {
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        OFF_Id = (int)dr["OFF_Id"];
        DCA_Id = (int)dr["DCA_Id"];
        DCA_DEL_Id = (int)dr["DCA_DEL_Id"];
        DCA_CAT_Id = (int)dr["DCA_CAT_Id"];
        DCA_Quantity = (int)dr["DCA_Quantity"];
    }
}
