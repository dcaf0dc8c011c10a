/*
 * Forwards position and device-status updates through the injected ICallerBase to
 * /DispatchingPositionLog/ routes. UpdatePosition sends one full position record and returns a
 * DataContainer. The two Set...Online calls send an id and a flag and return a bool, and
 * GetPolygonZones returns a DataSet for OFF_Id.
 */
#region Using Directives
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.ServerProxy.Interfaces;
using System;
using System.Data;
#endregion
namespace Cyritia.Main.ServerProxy.Dispatching
{
    public class PositionLog : IPositionLog
    {
        private readonly ICallerBase _callerBase;

        public PositionLog(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Fourteen values map one to one. The five decimals and POL_Time are sent as given, with
        /// no range check on coordinates. Because POL_Longitude comes before POL_Latitude in this
        /// signature, a call that passes latitude first would go out undetected.
        /// </summary>
        public DataContainer UpdatePosition(int OFF_Id, int POL_Id, int POL_WSE_Id, int POL_EMP_Id, int POL_VHC_Id, int POL_SHI_Id, int POL_MOT_Id, int POL_GZO_Id, decimal POL_Longitude, decimal POL_Latitude, decimal POL_Altitude, decimal POL_Direction, decimal POL_Speed, DateTime POL_Time)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingPositionLog/UpdatePosition/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.PositionLogUpdatePositionParameter
                {
                    OFF_Id = OFF_Id, POL_Id = POL_Id, POL_WSE_Id = POL_WSE_Id, POL_EMP_Id = POL_EMP_Id, POL_VHC_Id = POL_VHC_Id, POL_SHI_Id = POL_SHI_Id, POL_MOT_Id = POL_MOT_Id, POL_GZO_Id = POL_GZO_Id, POL_Longitude = POL_Longitude, POL_Latitude = POL_Latitude, POL_Altitude = POL_Altitude, POL_Direction = POL_Direction, POL_Speed = POL_Speed, POL_Time = POL_Time
                });
        }

        /// <summary>
        /// It takes no OFF_Id and sends only MOT_Id and the flag. SetActiveDeviceOnline follows the
        /// same shape for ACD_Id.
        /// </summary>
        public bool SetMobileDeviceTypeOnline(int MOT_Id, bool MOT_IsOnline)
        {
            return _callerBase.RestCall<bool>("/DispatchingPositionLog/SetMobileDeviceTypeOnline/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.PositionLogSetMobileDeviceTypeOnlineParameter
                {
                    MOT_Id = MOT_Id, MOT_IsOnline = MOT_IsOnline
                });
        }

        public bool SetActiveDeviceOnline(int ACD_Id, bool ACD_IsOnline)
        {
            return _callerBase.RestCall<bool>("/DispatchingPositionLog/SetActiveDeviceOnline/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.PositionLogSetActiveDeviceOnlineParameter
                {
                    ACD_Id = ACD_Id, ACD_IsOnline = ACD_IsOnline
                });
        }

        public DataSet GetPolygonZones(int OFF_Id)
        {
            return _callerBase.RestCall<DataSet>("/DispatchingPositionLog/GetPolygonZones/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.PositionLogGetPolygonZonesParameter
                {
                    OFF_Id = OFF_Id
                });
        }
    }
}
