/*
 * Holds one working-session row in two possible shapes. Load fills the full set of WSE and SWR
 * columns and clears Logoff, while LoadLogoff sets Logoff and reads only OFF_Id, WSE_Id and
 * REG_Id. After LoadLogoff every other property keeps whatever value it had before, so code
 * receiving the object should check Logoff before relying on them.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class WorkingSession : ModelBase
{
    public int WSE_Id { get; set; }
    public int WSE_VHC_Id { get; set; }
    public int WSE_EMP_OFF_Id { get; set; }
    public int WSE_EMP_Id { get; set; }
    public int WSE_USR_Id { get; set; }
    public DateTime WSE_StartTime { get; set; }
    public DateTime? WSE_EndTime { get; set; }
    public DateTime? WSE_StartLunch { get; set; }
    public DateTime? WSE_EndLunch { get; set; }
    public decimal? WSE_Cost { get; set; }
    public string WSE_PhoneNumber { get; set; }
    public string WSE_Comment { get; set; }
    public int SWR_SDS_Id { get; set; }
    public bool SWR_Alarm { get; set; }
    public bool SWR_AvoidMoreWork { get; set; }
    public bool SWR_SoonEmpty { get; set; }
    public bool SWR_ManualRouting { get; set; }
    public DateTime SWR_Changed { get; set; }
    public bool Logoff { get; set; }
    public int REG_Id { get; set; }

    /// <summary>
    /// The two strings start empty rather than null, and a logoff-only instance keeps these values.
    /// </summary>
    public WorkingSession()
    {
        WSE_PhoneNumber = string.Empty;
        WSE_Comment = string.Empty;
    }

    public static new void LoadAsSearchResult(DataRow dr)
    {
    }

    public void Load(DataRow dr)
    {
        // Logoff is reset first, so reusing an instance after LoadLogoff does not leave the flag
        // set.
        Logoff = false;
        LoadAsSearchResult(dr);
        OFF_Id = (int)dr["OFF_Id"];
        WSE_Id = (int)dr["WSE_Id"];
        WSE_VHC_Id = Util.CheckForNullInteger(dr["WSE_VHC_Id"]);
        WSE_EMP_OFF_Id = Util.CheckForNullInteger(dr["WSE_EMP_OFF_Id"]);
        WSE_EMP_Id = Util.CheckForNullInteger(dr["WSE_EMP_Id"]);
        WSE_USR_Id = Util.CheckForNullInteger(dr["WSE_USR_Id"]);
        WSE_StartTime = Util.CheckForNullDate(dr["WSE_StartTime"]);
        WSE_EndTime = Util.CheckForNullableDate(dr["WSE_EndTime"]);
        WSE_StartLunch = Util.CheckForNullableDate(dr["WSE_StartLunch"]);
        WSE_EndLunch = Util.CheckForNullableDate(dr["WSE_EndLunch"]);
        WSE_Cost = Util.CheckForNullableDecimal(dr["WSE_Cost"]);
        // Phone number and comment are cast straight to string, so a DBNull in either column
        // throws rather than giving an empty value.
        WSE_PhoneNumber = (string)dr["WSE_PhoneNumber"];
        WSE_Comment = (string)dr["WSE_Comment"];
        SWR_SDS_Id = (int)dr["SWR_SDS_Id"];
        SWR_Alarm = (bool)dr["SWR_Alarm"];
        SWR_AvoidMoreWork = (bool)dr["SWR_AvoidMoreWork"];
        SWR_SoonEmpty = (bool)dr["SWR_SoonEmpty"];
        // Of the four SWR flags, only SWR_ManualRouting goes through a Util helper; the other
        // three must be non-null booleans.
        SWR_ManualRouting = Util.CheckForNullBool(dr["SWR_ManualRouting"]);
        SWR_Changed = (DateTime)dr["SWR_Changed"];
        REG_Id = Util.CheckForNullInteger(dr["REG_Id"]);
    }

    public void LoadLogoff(DataRow dr)
    {
        Logoff = true;
        LoadAsSearchResult(dr);
        OFF_Id = (int)dr["OFF_Id"];
        WSE_Id = (int)dr["WSE_Id"];
        REG_Id = Util.CheckForNullInteger(dr["REG_Id"]);
    }
}
