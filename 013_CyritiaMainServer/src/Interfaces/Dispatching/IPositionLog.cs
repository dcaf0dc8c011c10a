using System.Data;

using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Server.Interfaces.Dispatching;

/// <summary>
/// Position logs for GPS and the online state of devices.
/// </summary>
public interface IPositionLog
{
    /// <summary>
    /// Updates positions (GPS log)
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="POL_Id">if zero, create, else update</param>
    /// <param name="POL_WSE_Id"></param>
    /// <param name="POL_EMP_Id"></param>
    /// <param name="POL_VHC_Id"></param>
    /// <param name="POL_SHI_Id"></param>
    /// <param name="POL_MOT_Id"></param>
    /// <param name="POL_GZO_Id"></param>
    /// <param name="POL_Longitude"></param>
    /// <param name="POL_Latitude"></param>
    /// <param name="POL_Altitude"></param>
    /// <param name="POL_Direction"></param>
    /// <param name="POL_Speed"></param>
    /// <param name="POL_Time"></param>
    /// <returns></returns>
    DataContainer UpdatePosition(int OFF_Id, int POL_Id, int POL_WSE_Id, int POL_EMP_Id, int POL_VHC_Id, int POL_SHI_Id, int POL_MOT_Id, int POL_GZO_Id, decimal POL_Longitude, decimal POL_Latitude, decimal POL_Altitude, decimal POL_Direction, decimal POL_Speed, DateTime POL_Time);

    /// <summary>
    /// Sets a device online or offline
    /// </summary>
    /// <param name="MOT_Id"></param>
    /// <param name="MOT_IsOnline"></param>
    /// <returns>true or false depending if success or not </returns>
    bool SetMobileDeviceTypeOnline(int MOT_Id, bool MOT_IsOnline);

    /// <summary>
    /// Sets recently used vehicle and employee device online or offline
    /// </summary>
    /// <param name="ACD_Id"></param>
    /// <param name="ACD_IsOnline"></param>
    /// <returns></returns>
    bool SetActiveDeviceOnline(int ACD_Id, bool ACD_IsOnline);

    /// <summary>
    /// Get all geo zones information (type geo zone)
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <returns></returns>
    DataSet GetPolygonZones(int OFF_Id);
}
