/*
 * Holds one driver message row: DMT and DMS ids, optional FTM, SHI, EMP and VHC references, a sub
 * id and three flags. The SHI, EMP and VHC references each come with their own OFF_ id column.
 * LoadAsSearchResult sets only OFF_Id. Load calls it, then reads OFF_Id again and every DME_
 * column from the same DataRow.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class DriverMessage : ModelBase
{
    public int DME_Id { get; set; }
    public int DME_DMT_Id { get; set; }
    public int DME_DMS_Id { get; set; }
    public int DME_FTM_Id { get; set; }
    /// <summary>
    /// The SHI, EMP and VHC references are stored as OFF_ id and id pairs. Each half is loaded on
    /// its own, so nothing here checks that both halves of a pair are set together.
    /// </summary>
    public int DME_SHI_OFF_Id { get; set; }
    public int DME_SHI_Id { get; set; }
    public int DME_EMP_OFF_Id { get; set; }
    public int DME_EMP_Id { get; set; }
    public int DME_EMP_Id_Outgoing { get; set; }
    public int DME_VHC_OFF_Id { get; set; }
    public int DME_VHC_Id { get; set; }
    public DateTime DME_CreateDate { get; set; }
    public int DME_SubId { get; set; }
    public bool DME_SendPushMessage { get; set; }
    public bool DME_VehicleAssignmentChanged { get; set; }
    public bool DME_EmployeeAssignmentChanged { get; set; }

    public DriverMessage() : base()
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
        DME_Id = (int)dr["DME_Id"];
        DME_DMT_Id = (int)dr["DME_DMT_Id"];
        DME_DMS_Id = (int)dr["DME_DMS_Id"];
        // Every reference from DME_FTM_Id to DME_VHC_Id goes through Util.CheckForNullInteger, so
        // these columns may be DBNull. The properties are plain int, so their type offers no null
        // to test for a missing reference.
        DME_FTM_Id = Util.CheckForNullInteger(dr["DME_FTM_Id"]);
        DME_SHI_OFF_Id = Util.CheckForNullInteger(dr["DME_SHI_OFF_Id"]);
        DME_SHI_Id = Util.CheckForNullInteger(dr["DME_SHI_Id"]);
        DME_EMP_OFF_Id = Util.CheckForNullInteger(dr["DME_EMP_OFF_Id"]);
        DME_EMP_Id = Util.CheckForNullInteger(dr["DME_EMP_Id"]);
        DME_EMP_Id_Outgoing = Util.CheckForNullInteger(dr["DME_EMP_Id_Outgoing"]);
        DME_VHC_OFF_Id = Util.CheckForNullInteger(dr["DME_VHC_OFF_Id"]);
        DME_VHC_Id = Util.CheckForNullInteger(dr["DME_VHC_Id"]);
        // DME_CreateDate, DME_SubId and the three flags are cast directly, so those columns must
        // be present and non-null, or Load throws InvalidCastException with the earlier properties
        // already set.
        DME_CreateDate = (DateTime)dr["DME_CreateDate"];
        DME_SubId = (int)dr["DME_SubId"];
        DME_SendPushMessage = (bool)dr["DME_SendPushMessage"];
        DME_VehicleAssignmentChanged = (bool)dr["DME_VehicleAssignmentChanged"];
        DME_EmployeeAssignmentChanged = (bool)dr["DME_EmployeeAssignmentChanged"];
    }
}
