/*
 * Holds one DPR_ row of four integers. LoadAsSearchResult reads only OFF_Id, so it needs no DPR_
 * columns in the row. Load calls it and then reads OFF_Id and all four DPR_ columns by direct
 * casts.
 */
using System;
using System.Data;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class DeliveryProduct : ModelBase
{
    public int DPR_Id { get; set; }
    public int DPR_DEL_Id { get; set; }
    public int DPR_PRO_Id { get; set; }
    public int DPR_Quantity { get; set; }

    public DeliveryProduct()
        : base()
    {
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        OFF_Id = (int)dr["OFF_Id"];
        DPR_Id = (int)dr["DPR_Id"];
        DPR_DEL_Id = (int)dr["DPR_DEL_Id"];
        DPR_PRO_Id = (int)dr["DPR_PRO_Id"];
        DPR_Quantity = (int)dr["DPR_Quantity"];
    }
}
