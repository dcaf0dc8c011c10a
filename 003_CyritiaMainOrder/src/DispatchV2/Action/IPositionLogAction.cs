/*
 * Stores one position report as a PositionLog and toggles online state for a mobile device type or
 * an active device. A report holds coordinates, altitude, direction, speed and time for a working
 * session, employee, vehicle, shipment and MOT_Id.
 */
using System;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Order.DispatchV2.Action;

public interface IPositionLogAction
{
	PositionLog UpdatePosition(int OFF_Id, int POL_Id, int POL_WSE_Id, int POL_EMP_Id, int POL_VHC_Id, int POL_SHI_Id, int POL_MOT_Id, decimal POL_Longitude, decimal POL_Latitude, decimal POL_Altitude
		, decimal POL_Direction, decimal POL_Speed, DateTime POL_Time);

	bool SetMobileDeviceTypeOnline(int MOT_Id, bool setOnline);
	bool SetActiveDeviceOnline(int ACD_Id, bool setOnline);
}
