/*
 * Maps a delivery life cycle row into a cache item. It holds seven DLC_STS_Id ids for the start,
 * end and auto-dispatch cases, a description and four flags, plus the inherited id, order, name,
 * default and active members. The row constructor calls Load, which forwards to
 * LoadAsSearchResult. DeliveryStatusInformation stores its DSI_DLC_Id column as ParentId, a column
 * carrying the same DLC prefix as the DLC_Id read here as Id.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Cache;
public class DeliveryLifeCycle : CacheItemModelBase
{
    public int DLC_STS_Id_Start { get; set; }
    public int DLC_STS_Id_End { get; set; }
    public int DLC_STS_Id_AutoDispatchRoute { get; set; }
    public int DLC_STS_Id_AutoDispatchRouteDriver { get; set; }
    public int DLC_STS_Id_AutoDispatchRouteSubcontractor { get; set; }
    public int DLC_STS_Id_AutoDispatchDriver { get; set; }
    public int DLC_STS_Id_AutoDispatchSubcontractor { get; set; }
    public string? DLC_Descr { get; set; }
    public bool DLC_UseSplitCrediting { get; set; }
    public bool DLC_CascadePickup { get; set; }
    public bool DLC_CascadeDelivery { get; set; }
    public bool DLC_UncheckReadyForInvoicingWhenAssigningSubcontractor { get; set; }

    public DeliveryLifeCycle() : base() { }

    public DeliveryLifeCycle(DataRow dr) : base()
    {
        Load(dr);
    }

    /// <summary>
    /// All seven STS id columns are cast straight to int, unlike the Next columns in
    /// DeliveryStatusInformation, which pass through Util.CheckForNullInteger. Every one of these
    /// columns must therefore hold a value, because a DBNull throws InvalidCastException.
    /// </summary>
    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["DLC_Id"];
        this.DLC_STS_Id_Start = (int)dr["DLC_STS_Id_Start"];
        this.DLC_STS_Id_End = (int)dr["DLC_STS_Id_End"];
        this.DLC_STS_Id_AutoDispatchRoute = (int)dr["DLC_STS_Id_AutoDispatchRoute"];
        this.DLC_STS_Id_AutoDispatchRouteDriver = (int)dr["DLC_STS_Id_AutoDispatchRouteDriver"];
        this.DLC_STS_Id_AutoDispatchRouteSubcontractor = (int)dr["DLC_STS_Id_AutoDispatchRouteSubcontractor"];
        this.DLC_STS_Id_AutoDispatchDriver = (int)dr["DLC_STS_Id_AutoDispatchDriver"];
        this.DLC_STS_Id_AutoDispatchSubcontractor = (int)dr["DLC_STS_Id_AutoDispatchSubcontractor"];
        this.Order = (int)dr["DLC_Order"];
        this.Name = (string)dr["DLC_Name"];
        this.DLC_Descr = (string)dr["DLC_Descr"];
        this.DLC_UseSplitCrediting = (bool)dr["DLC_UseSplitCrediting"];
        this.DLC_CascadePickup = (bool)dr["DLC_CascadePickup"];
        this.DLC_CascadeDelivery = (bool)dr["DLC_CascadeDelivery"];
        this.IsDefault = (bool)dr["DLC_Default"];
        this.IsActive = (bool)dr["DLC_Active"];
        this.DLC_UncheckReadyForInvoicingWhenAssigningSubcontractor = (bool)dr["DLC_UncheckReadyForInvoicingWhenAssigningSubcontractor"];
    }

    public new void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }


}
