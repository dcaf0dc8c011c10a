/*
 * Driver and working-session actions keyed by OFF_Id together with EMP_Id, VHC_Id or WSE_Id. They
 * clear a position, fetch a working session as a System.Data.DataSet, and set alarm, soon-empty,
 * empty-time and stay-time values. All the setters return a bool except SetEmptyTime.
 */
using System;
using Cyritia.Main.Message.Server.Library;

namespace Cyritia.Main.Order.DispatchV2.Action;

public interface IDriverAction
{
	void ClearPosition(int OFF_Id, int EMP_Id);

	System.Data.DataSet GetWorkingSession(int OFF_Id, int EMP_Id, int VHC_Id);

	bool SetAlarmForEmployee(int OFF_Id, int EMP_Id, int VHC_Id, bool SWR_Alarm);

	void SetEmptyTime(int OFF_Id, int EMP_Id, DateTime emptyTime);

	bool SetSoonEmpty(int OFF_Id, int WSE_Id, bool SWR_SoonEmpty);

	bool SetSoonEmptyForEmployee(int OFF_Id, int EMP_Id, int VHC_Id, bool SWR_SoonEmpty);

	bool SetStayTime(int OFF_Id, int EMP_Id, int EMP_StayTime);
}
