/*
 * Identifies one shipment row by OFF_Id, SHI_Id and SHI_DEL_Id, with REG_Id read through Util. The
 * ShipmentAssignments list is created empty in the constructor, and Load leaves it untouched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class TrashedShipment : ModelBase
{
    public int SHI_Id { get; set; }
    public int SHI_DEL_Id { get; set; }
    public int REG_Id { get; set; }

    public List<ShipmentAssignment> ShipmentAssignments { get; set; }

    public TrashedShipment()
    {
        ShipmentAssignments = new List<ShipmentAssignment>();
    }

    public static new void LoadAsSearchResult(DataRow dr)
    {
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        OFF_Id = (int)dr["OFF_Id"];
        SHI_Id = (int)dr["SHI_Id"];
        SHI_DEL_Id = (int)dr["SHI_DEL_Id"];
        REG_Id = Util.CheckForNullInteger(dr["REG_Id"]);
    }
}
