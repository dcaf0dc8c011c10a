/*
 * Describes a lock on a delivery address: app name, lock name, app download URL, three
 * parameter/value string pairs, a creation date and an Address reference. The constructor blanks
 * every string and sets the date to DateTime.MinValue. Load overwrites all of these from a DataRow
 * but never sets Address.
 */
namespace Cyritia.Main.Model.Order;

using System;
using System.Data;

public class Lock : OrderModelBase
{
    public override int Id
    {
        get { return LOC_Id; }
        set { LOC_Id = value; }
    }

    public int LOC_Id { get; set; }
    public int LOC_DEL_Id { get; set; }
    public int LOC_ADR_Id { get; set; }
    public string LOC_AppName { get; set; }
    public string LOC_LockName { get; set; }
    public string LOC_AppDownloadUrl { get; set; }
    /// <summary>
    /// The pairs are fixed at three; a fourth would need new properties, constructor defaults and
    /// Load lines.
    /// </summary>
    public string LOC_Param1 { get; set; }
    public string LOC_Value1 { get; set; }
    public string LOC_Param2 { get; set; }
    public string LOC_Value2 { get; set; }
    public string LOC_Param3 { get; set; }
    public string LOC_Value3 { get; set; }
    public DateTime LOC_CreateDate { get; set; }
    /// <summary>
    /// Neither the constructor nor Load sets this, so it remains null until something assigns it.
    /// </summary>
    public Address Address { get; set; }

    public Lock()
    {
        LOC_AppName = string.Empty;
        LOC_LockName = string.Empty;
        LOC_AppDownloadUrl = string.Empty;
        LOC_Param1 = string.Empty;
        LOC_Value1 = string.Empty;
        LOC_Param2 = string.Empty;
        LOC_Value2 = string.Empty;
        LOC_Param3 = string.Empty;
        LOC_Value3 = string.Empty;
        // default(DateTime) is DateTime.MinValue, which Load replaces with the row's date.
        LOC_CreateDate = default(DateTime);
    }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        LOC_Id = (int)dr["LOC_Id"];
        LOC_DEL_Id = (int)dr["LOC_DEL_Id"];
        LOC_ADR_Id = (int)dr["LOC_ADR_Id"];
        // Every column is cast directly, so DBNull in any string column throws
        // InvalidCastException and leaves the lock partly filled.
        LOC_AppName = (string)dr["LOC_AppName"];
        LOC_LockName = (string)dr["LOC_LockName"];
        LOC_AppDownloadUrl = (string)dr["LOC_AppDownloadUrl"];
        LOC_Param1 = (string)dr["LOC_Param1"];
        LOC_Value1 = (string)dr["LOC_Value1"];
        LOC_Param2 = (string)dr["LOC_Param2"];
        LOC_Value2 = (string)dr["LOC_Value2"];
        LOC_Param3 = (string)dr["LOC_Param3"];
        LOC_Value3 = (string)dr["LOC_Value3"];
        LOC_CreateDate = (DateTime)dr["LOC_CreateDate"];
    }
}
