/*
 * Holds one delivery status: its code, names, colour, order, and flags for invoicing, propagation,
 * daily cleanup and which web portals may show it. STS_Default and STS_Active read and write the
 * base IsDefault and IsActive, so either name changes the same value. LoadAsSearchResult reads the
 * columns a list needs, and Load calls it first and then adds the rest.
 */
using System;
using System.Data;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model.Settings.LifeCycle;

public class Status : ModelBase
{
    public int STS_Id { get; set; }
    public int STS_Order { get; set; }
    public int STS_Color { get; set; }
    public bool STS_Trashed { get; set; }
    public bool STS_Miss { get; set; }

    /// <summary>
    /// As in DeliveryValidNext, Condition Never keeps this property in JSON output even when
    /// default values are skipped. A false is therefore written out rather than replaced by the
    /// constructor's true.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public bool STS_SendInvoice { get; set; }

    public bool STS_PropagateAll { get; set; }

    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public bool STS_PropagateSingle { get; set; }

    public bool STS_RemoveInDailyCleanup { get; set; }

    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public bool STS_NotificationAvailInternet { get; set; }

    public bool STS_AvailableOnTerminalWeb { get; set; }
    public bool STS_AvailableOnSupplierWeb { get; set; }
    public bool STS_AvailableOnSubcontractorWeb { get; set; }
    public bool STS_AvailableOnVehicleWeb { get; set; }
    public bool STS_AvailableOnEmployeeWeb { get; set; }
    public string STS_Code { get; set; }
    public string STS_Name { get; set; }
    public string STS_InternetName { get; set; }
    public string STS_Descr { get; set; }

    public bool STS_Default
    {
        get => IsDefault;
        set => IsDefault = value;
    }

    public bool STS_Active
    {
        get => IsActive;
        set => IsActive = value;
    }

    public DateTime STS_Changed { get; set; }

    /// <summary>
    /// A new status is active, and STS_PropagateSingle, STS_SendInvoice and
    /// STS_NotificationAvailInternet are set; strings start empty. STS_Changed stays at
    /// DateTime.MinValue, and neither load method sets it.
    /// </summary>
    public Status()
    {
        STS_Code = string.Empty;
        STS_Name = string.Empty;
        STS_InternetName = string.Empty;
        STS_Descr = string.Empty;
        IsActive = true;
        STS_PropagateSingle = true;
        STS_SendInvoice = true;
        STS_NotificationAvailInternet = true;
    }

    /// <summary>
    /// Reads the list columns, including STS_Trashed and STS_Miss. Each is cast directly, so none
    /// of these columns may hold DBNull.
    /// </summary>
    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        STS_Id = (int)dr["STS_Id"];
        STS_Name = (string)dr["STS_Name"];
        IsActive = (bool)dr["STS_Active"];
        IsDefault = (bool)dr["STS_Default"];
        STS_Trashed = (bool)dr["STS_Trashed"];
        STS_Miss = (bool)dr["STS_Miss"];
    }

    /// <summary>
    /// Calls LoadAsSearchResult first, so the row must also contain every column that method reads.
    /// </summary>
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);

        OFF_Id = (int)dr["OFF_Id"];
        STS_Order = (int)dr["STS_Order"];
        STS_Color = (int)dr["STS_Color"];
        STS_SendInvoice = (bool)dr["STS_SendInvoice"];
        STS_PropagateAll = (bool)dr["STS_PropagateAll"];
        STS_PropagateSingle = (bool)dr["STS_PropagateSingle"];
        STS_RemoveInDailyCleanup = (bool)dr["STS_RemoveInDailyCleanup"];
        STS_NotificationAvailInternet = (bool)dr["STS_NotificationAvailInternet"];
        STS_AvailableOnTerminalWeb = (bool)dr["STS_AvailableOnTerminalWeb"];
        STS_AvailableOnSupplierWeb = (bool)dr["STS_AvailableOnSupplierWeb"];
        STS_AvailableOnSubcontractorWeb = (bool)dr["STS_AvailableOnSubcontractorWeb"];
        STS_AvailableOnVehicleWeb = (bool)dr["STS_AvailableOnVehicleWeb"];
        STS_AvailableOnEmployeeWeb = (bool)dr["STS_AvailableOnEmployeeWeb"];
        STS_InternetName = (string)dr["STS_InternetName"];
        STS_Descr = (string)dr["STS_Descr"];
        STS_Default = (bool)dr["STS_Default"];
        STS_Active = (bool)dr["STS_Active"];
    }
}
