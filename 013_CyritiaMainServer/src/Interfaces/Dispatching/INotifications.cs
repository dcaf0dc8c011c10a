using System.Data;

using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Server.Interfaces.Dispatching;

/// <summary>
/// Notification data, notification done states and notification logs.
/// </summary>
public interface INotifications
{
    /// <summary>
    /// The meaning of XXX_Id depends on the NOR_Id notification.
    /// </summary>
    DataSet GetNotificationData(int OFF_Id, int NOR_Id, int XXX_Id);

    /// <summary>
    /// Gets notification data for vehicle scan notification
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="VSC_Id"></param>
    /// <returns></returns>
    DataSet GetVehicleScanNotificationData(int OFF_Id, int VSC_Id);

    /// <summary>
    /// Sets vehicle scan notification status to done
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="VSN_Id"></param>
    /// <param name="VSN_NotifiedAddress"></param>
    /// <returns></returns>
    bool SetVehicleScanNotificationDone(int OFF_Id, int VSN_Id, string VSN_NotifiedAddress);

    /// <summary>
    /// Gets notification data for subcontractor alert notification
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="SHI_Id"></param>
    /// <param name="SCO_Id"></param>
    /// <returns></returns>
    DataContainer GetSubcontractorAlertNotificationData(int OFF_Id, int SHI_Id, int SCO_Id);

    /// <summary>
    /// Sets subcontractor alert notification status to done
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="SAN_Id"></param>
    /// <param name="SAN_MPL_Id"></param>
    /// <returns></returns>
    bool SetSubcontractorAlertNotificationDone(int OFF_Id, int SAN_Id, int SAN_MPL_Id);

    /// <summary>
    /// type selects which kind of pending request is returned.
    /// </summary>
    DataContainer GetPendingNotificationRequests(int OFF_Id, int DEL_Id, int XXX_Id, string type);

    /// <summary>
    /// Saves information about sent notification email
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="MPL_Id"></param>
    /// <param name="MET_Id"></param>
    /// <param name="REP_Id"></param>
    /// <param name="DEL_id"></param>
    /// <param name="NOL_POD_Id"></param>
    /// <param name="NOL_STS_Id"></param>
    /// <param name="NOL_DAM_Id"></param>
    /// <param name="NOL_QUR_Id"></param>
    /// <param name="NOL_NOR_Id"></param>
    /// <param name="NOL_PSC_Id"></param>
    /// <param name="NOL_FBS_Id"></param>
    /// <param name="NOL_IsRouted"></param>
    /// <param name="DEL_NOS_Id"></param>
    /// <param name="reciever"></param>
    /// <param name="earliest"></param>
    /// <param name="latest"></param>
    /// <returns></returns>
    int SaveNotifactionLog(int OFF_Id, int MPL_Id, int MET_Id, int REP_Id, int DEL_id, int NOL_POD_Id, int NOL_STS_Id, int NOL_DAM_Id, int NOL_QUR_Id, int NOL_NOR_Id, int NOL_PSC_Id, int NOL_FBS_Id, bool NOL_IsRouted, int DEL_NOS_Id, string reciever, DateTime? earliest, DateTime? latest, DateTime? NOL_EstimatedPickupTime, DateTime? NOL_EstimatedDeliveryTime);


    /// <summary>
    /// Returns the logs for all the given deliveries in one call.
    /// </summary>
    DataSet GetNotificationLog(int OFF_Id, List<int> DEL_Id);
}
