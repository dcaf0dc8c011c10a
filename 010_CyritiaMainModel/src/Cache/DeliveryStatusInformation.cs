/*
 * Maps one delivery status information row into a cache item, whose ParentId holds the DSI_DLC_Id
 * column. Each row holds one STS id, four Next STS ids for the general, driver, subcontractor and
 * route cases, a decimal DSI_ProvisionPart and a long set of boolean flags. The row constructor
 * calls Load, which forwards to LoadAsSearchResult. No Name, Code, Order, default or active member
 * is set.
 */
using Cyritia.Main.Utility;

using System.Data;

namespace Cyritia.Main.Model.Cache;


/// <summary>
/// Represents an instance of an Delivery status information in the CYRITIA system (DeliveryStatusInformation table).
/// </summary>
public class DeliveryStatusInformation : CacheItemModelBase
{

    public int DSI_STS_Id { get; set; }
    public int DSI_STS_Id_Next { get; set; }
    public int DSI_STS_Id_DriverNext { get; set; }
    public int DSI_STS_Id_SubcontractorNext { get; set; }
    public int DSI_STS_Id_RouteNext { get; set; }
    public bool DSI_AffectsVehicleLoad { get; set; }
    public bool DSI_RequiresResource { get; set; }
    public bool DSI_NotifyDriver { get; set; }
    public bool DSI_DriverConfirmation { get; set; }
    public bool DSI_ClearDriver { get; set; }
    public bool DSI_ClearRoute { get; set; }
    public bool DSI_CreateCopy { get; set; }
    public bool DSI_ShowOnInternet { get; set; }
    public bool DSI_ShowInHistory { get; set; }
    public bool DSI_Assignment { get; set; }
    public bool DSI_PickupStarted { get; set; }
    public bool DSI_Pickup { get; set; }
    public bool DSI_DeliveryStarted { get; set; }
    public bool DSI_Delivery { get; set; }
    public bool DSI_Arrived { get; set; }
    public bool DSI_Accepted { get; set; }
    public bool DSI_Rejected { get; set; }
    public bool DSI_Pod { get; set; }
    public bool DSI_MobileUserOption { get; set; }
    public bool DSI_Message { get; set; }
    public bool DSI_Changes { get; set; }
    /// <summary>
    /// Unboxed directly from the row, so the column must hold a decimal; a double or DBNull value
    /// throws InvalidCastException.
    /// </summary>
    public decimal DSI_ProvisionPart { get; set; }
    public bool DSI_CreditFirstTouch { get; set; }


    public DeliveryStatusInformation() : base() { }

    public DeliveryStatusInformation(DataRow dr) : base()
    {
        Load(dr);
    }

    /// <summary>
    /// DSI_STS_Id is cast straight to int and so must be present. The four Next ids go through
    /// Util.CheckForNullInteger and are the only columns here read through a helper; all flag
    /// columns are cast directly.
    /// </summary>
    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["DSI_Id"];
        // DSI_DLC_Id carries the same prefix as the DLC_Id column that DeliveryLifeCycle loads as
        // its Id.
        this.ParentId = (int)dr["DSI_DLC_Id"];
        this.DSI_STS_Id = (int)dr["DSI_STS_Id"];
        this.DSI_STS_Id_Next = Util.CheckForNullInteger(dr["DSI_STS_Id_Next"]);
        this.DSI_STS_Id_DriverNext = Util.CheckForNullInteger(dr["DSI_STS_Id_DriverNext"]);
        this.DSI_STS_Id_SubcontractorNext = Util.CheckForNullInteger(dr["DSI_STS_Id_SubcontractorNext"]);
        this.DSI_STS_Id_RouteNext = Util.CheckForNullInteger(dr["DSI_STS_Id_RouteNext"]);
        this.DSI_AffectsVehicleLoad = (bool)dr["DSI_AffectsVehicleLoad"];
        this.DSI_RequiresResource = (bool)dr["DSI_RequiresResource"];
        this.DSI_NotifyDriver = (bool)dr["DSI_NotifyDriver"];
        this.DSI_DriverConfirmation = (bool)dr["DSI_DriverConfirmation"];
        this.DSI_ClearDriver = (bool)dr["DSI_ClearDriver"];
        this.DSI_ClearRoute = (bool)dr["DSI_ClearRoute"];
        this.DSI_CreateCopy = (bool)dr["DSI_CreateCopy"];
        this.DSI_ShowOnInternet = (bool)dr["DSI_ShowOnInternet"];
        this.DSI_ShowInHistory = (bool)dr["DSI_ShowInHistory"];
        this.DSI_Assignment = (bool)dr["DSI_Assignment"];
        this.DSI_PickupStarted = (bool)dr["DSI_PickupStarted"];
        this.DSI_Pickup = (bool)dr["DSI_Pickup"];
        this.DSI_DeliveryStarted = (bool)dr["DSI_DeliveryStarted"];
        this.DSI_Delivery = (bool)dr["DSI_Delivery"];
        this.DSI_Arrived = (bool)dr["DSI_Arrived"];
        this.DSI_Accepted = (bool)dr["DSI_Accepted"];
        this.DSI_Rejected = (bool)dr["DSI_Rejected"];
        this.DSI_Pod = (bool)dr["DSI_Pod"];
        this.DSI_MobileUserOption = (bool)dr["DSI_MobileUserOption"];
        this.DSI_Message = (bool)dr["DSI_Message"];
        this.DSI_Changes = (bool)dr["DSI_Changes"];
        this.DSI_ProvisionPart = (decimal)dr["DSI_ProvisionPart"];
        this.DSI_CreditFirstTouch = (bool)dr["DSI_CreditFirstTouch"];
    }

    /// <summary>
    /// Declared with new, so it hides any inherited Load, and the forwarding runs only when called
    /// on a DeliveryStatusInformation-typed reference.
    /// </summary>
    public new void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
