/*
 * Holds one DDO_ row that pairs DDO_DEL_Id with DDO_DEO_Id and carries a completed flag. Load
 * fills all five values from one DataRow by direct casts, so none of those columns may be DBNull.
 */
using System;
using System.Data;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class DeliveryDeliveryOption : ModelBase
{
    public int DDO_Id { get; set; }
    public int DDO_DEL_Id { get; set; }
    public int DDO_DEO_Id { get; set; }
    public bool DDO_Completed { get; set; }

    public DeliveryDeliveryOption()
        : base()
    {
    }

    public static void LoadAsSearchResult(DataRow dr)
    {
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        OFF_Id = (int)dr["OFF_Id"];
        DDO_Id = (int)dr["DDO_Id"];
        DDO_DEL_Id = (int)dr["DDO_DEL_Id"];
        DDO_DEO_Id = (int)dr["DDO_DEO_Id"];
        DDO_Completed = (bool)dr["DDO_Completed"];
    }
}
