/*
 * Describes a delivery life cycle: the status it starts on, the status it ends on, the statuses
 * used by the automatic dispatch paths, and several behaviour flags. LoadAsSearchResult reads only
 * the columns a list needs. Load calls it first and then reads the rest of the row. The Statuses
 * list starts empty, and neither load method fills it.
 */
using System.Collections.Generic;
using System.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Settings.LifeCycle;

public class DeliveryLifeCycle : ModelBase
{
    public int DLC_Id { get; set; }
    public int DLC_STS_Id_Start { get; set; }
    public int DLC_STS_Id_End { get; set; }
    public int DLC_STS_Id_AutoDispatchRoute { get; set; }
    public int DLC_STS_Id_AutoDispatchRouteDriver { get; set; }
    public int DLC_STS_Id_AutoDispatchRouteSubcontractor { get; set; }
    public int DLC_STS_Id_AutoDispatchDriver { get; set; }
    public int DLC_STS_Id_AutoDispatchSubcontractor { get; set; }
    public int DLC_Order { get; set; }
    public string DLC_Name { get; set; }
    public string DLC_Descr { get; set; }
    public List<DeliveryStatusInformation> Statuses { get; set; } = [];
    public bool DLC_UseSplitCrediting { get; set; }
    public bool DLC_CascadePickup { get; set; }
    public bool DLC_CascadeDelivery { get; set; }
    public bool DLC_AssignNextOnPickup { get; set; }
    public bool DLC_UncheckReadyForInvoicingWhenAssigningSubcontractor { get; set; }

    /// <summary>
    /// A new cycle is active by default, and its name and description start as empty strings rather
    /// than null.
    /// </summary>
    public DeliveryLifeCycle()
    {
        DLC_Name = string.Empty;
        DLC_Descr = string.Empty;
        IsActive = true;
    }

    /// <summary>
    /// The base IsDefault and IsActive flags are filled from the DLC_Default and DLC_Active
    /// columns.
    /// </summary>
    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        DLC_Id = (int)dr["DLC_Id"];
        DLC_Name = (string)dr["DLC_Name"];
        IsDefault = (bool)dr["DLC_Default"];
        IsActive = (bool)dr["DLC_Active"];
    }

    /// <summary>
    /// Every column named here must exist in the row, or the DataRow indexer throws
    /// ArgumentException.
    /// </summary>
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);

        DLC_Descr = (string)dr["DLC_Descr"];
        // The seven status ids are cast straight to int, so a DBNull in any of these columns
        // throws InvalidCastException.
        DLC_STS_Id_Start = (int)dr["DLC_STS_Id_Start"];
        DLC_STS_Id_End = (int)dr["DLC_STS_Id_End"];
        DLC_STS_Id_AutoDispatchRoute = (int)dr["DLC_STS_Id_AutoDispatchRoute"];
        DLC_STS_Id_AutoDispatchRouteDriver = (int)dr["DLC_STS_Id_AutoDispatchRouteDriver"];
        DLC_STS_Id_AutoDispatchRouteSubcontractor = (int)dr["DLC_STS_Id_AutoDispatchRouteSubcontractor"];
        DLC_STS_Id_AutoDispatchDriver = (int)dr["DLC_STS_Id_AutoDispatchDriver"];
        DLC_STS_Id_AutoDispatchSubcontractor = (int)dr["DLC_STS_Id_AutoDispatchSubcontractor"];
        DLC_Order = (int)dr["DLC_Order"];

        DLC_UseSplitCrediting = (bool)dr["DLC_UseSplitCrediting"];
        DLC_CascadePickup = (bool)dr["DLC_CascadePickup"];
        DLC_CascadeDelivery = (bool)dr["DLC_CascadeDelivery"];
        DLC_AssignNextOnPickup = (bool)dr["DLC_AssignNextOnPickup"];
        DLC_UncheckReadyForInvoicingWhenAssigningSubcontractor = (bool)dr["DLC_UncheckReadyForInvoicingWhenAssigningSubcontractor"];
    }
}
