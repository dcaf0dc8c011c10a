/*
 * Describes how one status behaves inside a delivery life cycle. It records which statuses follow
 * it in the general, driver, subcontractor and route cases, and a set of flags for what happens on
 * that status. LoadAsSearchResult takes the id, the name and OFF_Id. Load calls it first, reads
 * the rest of the row and marks the instance as checked. ValidNext starts empty, and neither load
 * method fills it.
 */
using System.Collections.Generic;
using System.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Settings.LifeCycle;

public class DeliveryStatusInformation : ModelBase
{
    public int DSI_Id { get; set; }
    public string DSI_Name { get; set; }
    public int DSI_DLC_Id { get; set; }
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
    public decimal DSI_ProvisionPart { get; set; }
    public bool DSI_CreditFirstTouch { get; set; }
    public List<DeliveryValidNext> ValidNext { get; set; } = [];
    public bool DSI_Checked { get; set; }
    
    /// <summary>
    /// Leaves DSI_Name null, because only the load methods set it.
    /// </summary>
    public DeliveryStatusInformation() { }

    public DeliveryStatusInformation(DataRow dr) : this()
    {
        Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        DSI_Id = (int)dr["DSI_Id"];
        DSI_Name = (string)dr["DSI_Name"];
    }

    /// <summary>
    /// Every column named here must exist in the row, or the DataRow indexer throws
    /// ArgumentException.
    /// </summary>
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);

        // Marks instances that were filled from a row. An instance built with the parameterless
        // constructor keeps false.
        DSI_Checked=true;
        DSI_DLC_Id = (int)dr["DSI_DLC_Id"];
        DSI_STS_Id = (int)dr["DSI_STS_Id"];
        // Only the four next-status ids go through Util.CheckForNullInteger. Every other int, bool
        // and decimal column is cast directly, so a DBNull in any of them throws
        // InvalidCastException.
        DSI_STS_Id_Next = Util.CheckForNullInteger(dr["DSI_STS_Id_Next"]);
        DSI_STS_Id_DriverNext = Util.CheckForNullInteger(dr["DSI_STS_Id_DriverNext"]);
        DSI_STS_Id_SubcontractorNext = Util.CheckForNullInteger(dr["DSI_STS_Id_SubcontractorNext"]);
        DSI_STS_Id_RouteNext = Util.CheckForNullInteger(dr["DSI_STS_Id_RouteNext"]);
        DSI_AffectsVehicleLoad = (bool)dr["DSI_AffectsVehicleLoad"];
        DSI_RequiresResource = (bool)dr["DSI_RequiresResource"];
        DSI_NotifyDriver = (bool)dr["DSI_NotifyDriver"];
        DSI_DriverConfirmation = (bool)dr["DSI_DriverConfirmation"];
        DSI_ClearDriver = (bool)dr["DSI_ClearDriver"];
        DSI_ClearRoute = (bool)dr["DSI_ClearRoute"];
        DSI_CreateCopy = (bool)dr["DSI_CreateCopy"];
        DSI_ShowOnInternet = (bool)dr["DSI_ShowOnInternet"];
        DSI_ShowInHistory = (bool)dr["DSI_ShowInHistory"];
        DSI_Assignment = (bool)dr["DSI_Assignment"];
        DSI_PickupStarted = (bool)dr["DSI_PickupStarted"];
        DSI_Pickup = (bool)dr["DSI_Pickup"];
        DSI_DeliveryStarted = (bool)dr["DSI_DeliveryStarted"];
        DSI_Delivery = (bool)dr["DSI_Delivery"];
        DSI_Arrived = (bool)dr["DSI_Arrived"];
        DSI_Accepted = (bool)dr["DSI_Accepted"];
        DSI_Rejected = (bool)dr["DSI_Rejected"];
        DSI_Pod = (bool)dr["DSI_Pod"];
        DSI_MobileUserOption = (bool)dr["DSI_MobileUserOption"];
        DSI_Message = (bool)dr["DSI_Message"];
        DSI_Changes = (bool)dr["DSI_Changes"];
        // The property holds the result of Util.FactorToPercentAbsolute applied to the column, not
        // the column value read directly.
        DSI_ProvisionPart = Util.FactorToPercentAbsolute((decimal)dr["DSI_ProvisionPart"]);
        DSI_CreditFirstTouch = (bool)dr["DSI_CreditFirstTouch"];
    }
}
