/*
 * Wraps working-session actions for a driver (logon, logoff, breaks, lunches, status flags, phone
 * number and two lookups) as thin methods that each run one named database routine through the
 * injected IDatabaseAccess. Each call passes its arguments as alternating name/value pairs, so the
 * name strings must stay in step with the routine's parameters. Most methods turn the returned
 * DataSet into a DataContainer with DispatchV2.ParseDataContainer, while the two lookups at the
 * end hand back the raw DataSet. The timed and untimed variants share one routine and differ only
 * in the Time value sent. The class keeps no state besides the database access object.
 */
using System.Data;
using Microsoft.Data.SqlClient;
using Newtonsoft.Json;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Dispatching;

namespace Cyritia.Main.Server.Dispatching;

/// <inheritdoc cref="IWorkingSession" />
public class WorkingSession : IWorkingSession, IDatabaseAccesssProperty
{
	/// <summary>
	/// The only state. It is set once in the constructor and used by every method, and the
	/// constructor does not check it for null.
	/// </summary>
	private readonly IDatabaseAccess _databaseAccess;
	/// <summary>
	/// Hands the same instance out through IDatabaseAccesssProperty, so callers reach the same
	/// database access that these methods use.
	/// </summary>
	public IDatabaseAccess DatabaseAccess => _databaseAccess;
	
	///<summary> Creates a new WorkingSession instance.</summary>
	public WorkingSession(IDatabaseAccess databaseAccess)
	{
		_databaseAccess = databaseAccess;
	}
	
	/// <summary>
	/// Each method here carries the same pair of MethodAccess attributes, naming Driver and
	/// CreateAutoDispatch at the Standard level. Changing access for one method means editing its
	/// own pair.
	/// </summary>
	[MethodAccess(AOB_AccessObject.Driver, ACL_AccessLevel.Standard)]
	[MethodAccess(AOB_AccessObject.CreateAutoDispatch, ACL_AccessLevel.Standard)]
	///<inheritdoc />
	public DataContainer Logon(int OFF_Id, int VHC_Id, int WOT_Id, int EMP_Id, DateTime WSE_StartTime, int WSE_KilometerStart, int WSE_KilometerStop, int USR_Id)
	{
		// Sends all eight values, including both the start and stop kilometer readings, in a
		// single call to the logon routine.
		return DispatchV2.ParseDataContainer(
			_databaseAccess.ExecuteDataSet("k2_sw_drv_wse_logon",
				"OFF_Id", OFF_Id,
				"VHC_Id", VHC_Id,
				"WOT_Id", WOT_Id,
				"EMP_Id", EMP_Id,
				"WSE_StartTime", WSE_StartTime,
				"WSE_KilometerStart", WSE_KilometerStart,
				"WSE_KilometerStop", WSE_KilometerStop,
				"USR_Id", USR_Id)
		);
	}
	
	[MethodAccess(AOB_AccessObject.Driver, ACL_AccessLevel.Standard)]
	[MethodAccess(AOB_AccessObject.CreateAutoDispatch, ACL_AccessLevel.Standard)]
	///<inheritdoc />
	public DataContainer LogonSimple(int OFF_Id, int EMP_Id, int VHC_Id, int USR_Id)
	{
		// The shorter logon sends only office, employee, vehicle and user ids, with no start time
		// and no kilometer readings.
		return DispatchV2.ParseDataContainer(
			_databaseAccess.ExecuteDataSet("k2_sw_drv_wse_logon_simple",
				"OFF_Id", OFF_Id,
				"EMP_Id", EMP_Id,
				"VHC_Id", VHC_Id,
				"USR_Id", USR_Id)
		);
	}
	
	[MethodAccess(AOB_AccessObject.Driver, ACL_AccessLevel.Standard)]
	[MethodAccess(AOB_AccessObject.CreateAutoDispatch, ACL_AccessLevel.Standard)]
	///<inheritdoc />
	public DataContainer LogonExisting(int OFF_Id, int WSE_Id, int USR_Id)
	{
		// Identifies the session to join by WSE_Id instead of by employee and vehicle.
		return DispatchV2.ParseDataContainer(
			_databaseAccess.ExecuteDataSet("k2_sw_drv_wse_logon_existing",
				"OFF_Id", OFF_Id,
				"WSE_Id", WSE_Id,
				"USR_Id", USR_Id)
		);
	}
	
	[MethodAccess(AOB_AccessObject.Driver, ACL_AccessLevel.Standard)]
	[MethodAccess(AOB_AccessObject.CreateAutoDispatch, ACL_AccessLevel.Standard)]
	///<inheritdoc />
	public DataContainer LogoffWithTime(int OFF_Id, int WSE_Id, DateTime? Time)
	{
		// Time is nullable here and is passed through unchanged, unlike the break and lunch
		// variants, which require a value.
		return DispatchV2.ParseDataContainer(
			_databaseAccess.ExecuteDataSet("k2_sw_drv_wse_logoff",
				"OFF_Id", OFF_Id,
				"WSE_Id", WSE_Id,
				"Time", Time)
		);
	}
	
	[MethodAccess(AOB_AccessObject.Driver, ACL_AccessLevel.Standard)]
	[MethodAccess(AOB_AccessObject.CreateAutoDispatch, ACL_AccessLevel.Standard)]
	///<inheritdoc />
	public DataContainer Logoff(int OFF_Id, int WSE_Id)
	{
		// Calls the same routine as LogoffWithTime, with Time set to DBNull.Value. For example,
		// Logoff(3, 42) sends OFF_Id 3, WSE_Id 42 and a database null for Time.
		return DispatchV2.ParseDataContainer(
			_databaseAccess.ExecuteDataSet("k2_sw_drv_wse_logoff",
				"OFF_Id", OFF_Id,
				"WSE_Id", WSE_Id,
				"Time", DBNull.Value)
		);
	}
	
	[MethodAccess(AOB_AccessObject.Driver, ACL_AccessLevel.Standard)]
	[MethodAccess(AOB_AccessObject.CreateAutoDispatch, ACL_AccessLevel.Standard)]
	///<inheritdoc />
	public DataContainer StartBreakWithTime(int OFF_Id, int WSE_Id, DateTime Time)
	{
		// Time is a non-nullable DateTime, so a caller with no time to give must call StartBreak
		// instead.
		return DispatchV2.ParseDataContainer(
			_databaseAccess.ExecuteDataSet("k2_sw_drv_wse_start_break",
				"OFF_Id", OFF_Id,
				"WSE_Id", WSE_Id,
				"Time", Time)
		);
	}
	
	[MethodAccess(AOB_AccessObject.Driver, ACL_AccessLevel.Standard)]
	[MethodAccess(AOB_AccessObject.CreateAutoDispatch, ACL_AccessLevel.Standard)]
	///<inheritdoc />
	public DataContainer StartBreak(int OFF_Id, int WSE_Id)
	{
		// Untimed form of StartBreakWithTime. It uses the same routine and sends DBNull.Value as
		// Time.
		return DispatchV2.ParseDataContainer(
			_databaseAccess.ExecuteDataSet("k2_sw_drv_wse_start_break",
				"OFF_Id", OFF_Id,
				"WSE_Id", WSE_Id,
				"Time", DBNull.Value)
		);
	}
	
	[MethodAccess(AOB_AccessObject.Driver, ACL_AccessLevel.Standard)]
	[MethodAccess(AOB_AccessObject.CreateAutoDispatch, ACL_AccessLevel.Standard)]
	///<inheritdoc />
	public DataContainer EndBreakWithTime(int OFF_Id, int WSE_Id, DateTime Time)
	{
		// Same pattern as the break start, against the end-break routine.
		return DispatchV2.ParseDataContainer(
			_databaseAccess.ExecuteDataSet("k2_sw_drv_wse_end_break",
				"OFF_Id", OFF_Id,
				"WSE_Id", WSE_Id,
				"Time", Time)
		);
	}
	
	[MethodAccess(AOB_AccessObject.Driver, ACL_AccessLevel.Standard)]
	[MethodAccess(AOB_AccessObject.CreateAutoDispatch, ACL_AccessLevel.Standard)]
	///<inheritdoc />
	public DataContainer EndBreak(int OFF_Id, int WSE_Id)
	{
		// Untimed end of a break, sending DBNull.Value as Time.
		return DispatchV2.ParseDataContainer(
			_databaseAccess.ExecuteDataSet("k2_sw_drv_wse_end_break",
				"OFF_Id", OFF_Id,
				"WSE_Id", WSE_Id,
				"Time", DBNull.Value)
		);
	}
	
	[MethodAccess(AOB_AccessObject.Driver, ACL_AccessLevel.Standard)]
	[MethodAccess(AOB_AccessObject.CreateAutoDispatch, ACL_AccessLevel.Standard)]
	///<inheritdoc />
	public DataContainer StartLunchWithTime(int OFF_Id, int WSE_Id, DateTime Time)
	{
		// Timed lunch start. It follows the same three-parameter shape as the break methods.
		return DispatchV2.ParseDataContainer(
			_databaseAccess.ExecuteDataSet("k2_sw_drv_wse_start_lunch",
				"OFF_Id", OFF_Id,
				"WSE_Id", WSE_Id,
				"Time", Time)
		);
	}
	
	[MethodAccess(AOB_AccessObject.Driver, ACL_AccessLevel.Standard)]
	[MethodAccess(AOB_AccessObject.CreateAutoDispatch, ACL_AccessLevel.Standard)]
	///<inheritdoc />
	public DataContainer StartLunch(int OFF_Id, int WSE_Id)
	{
		// Untimed lunch start, sending DBNull.Value as Time.
		return DispatchV2.ParseDataContainer(
			_databaseAccess.ExecuteDataSet("k2_sw_drv_wse_start_lunch",
				"OFF_Id", OFF_Id,
				"WSE_Id", WSE_Id,
				"Time", DBNull.Value)
		);
	}
	
	[MethodAccess(AOB_AccessObject.Driver, ACL_AccessLevel.Standard)]
	[MethodAccess(AOB_AccessObject.CreateAutoDispatch, ACL_AccessLevel.Standard)]
	///<inheritdoc />
	public DataContainer EndLunchWithTime(int OFF_Id, int WSE_Id, DateTime Time)
	{
		// Timed lunch end, against the end-lunch routine.
		return DispatchV2.ParseDataContainer(
			_databaseAccess.ExecuteDataSet("k2_sw_drv_wse_end_lunch",
				"OFF_Id", OFF_Id,
				"WSE_Id", WSE_Id,
				"Time", Time)
		);
	}
	
	[MethodAccess(AOB_AccessObject.Driver, ACL_AccessLevel.Standard)]
	[MethodAccess(AOB_AccessObject.CreateAutoDispatch, ACL_AccessLevel.Standard)]
	///<inheritdoc />
	public DataContainer EndLunch(int OFF_Id, int WSE_Id)
	{
		// Untimed lunch end, sending DBNull.Value as Time.
		return DispatchV2.ParseDataContainer(
			_databaseAccess.ExecuteDataSet("k2_sw_drv_wse_end_lunch",
				"OFF_Id", OFF_Id,
				"WSE_Id", WSE_Id,
				"Time", DBNull.Value)
		);
	}
	
	[MethodAccess(AOB_AccessObject.Driver, ACL_AccessLevel.Standard)]
	[MethodAccess(AOB_AccessObject.CreateAutoDispatch, ACL_AccessLevel.Standard)]
	///<inheritdoc />
	public DataContainer SetAlarm(int OFF_Id, int WSE_Id, bool SWR_Alarm)
	{
		// The first of four flag setters. Each one sends a single bool under its own SWR_
		// parameter name to its own routine.
		return DispatchV2.ParseDataContainer(
			_databaseAccess.ExecuteDataSet("k2_sw_drv_wse_set_alarm",
				"OFF_Id", OFF_Id,
				"WSE_Id", WSE_Id,
				"SWR_Alarm", SWR_Alarm)
		);
	}
	
	[MethodAccess(AOB_AccessObject.Driver, ACL_AccessLevel.Standard)]
	[MethodAccess(AOB_AccessObject.CreateAutoDispatch, ACL_AccessLevel.Standard)]
	///<inheritdoc />
	public DataContainer SetAvoidMoreWork(int OFF_Id, int WSE_Id, bool SWR_AvoidMoreWork)
	{
		// Sends the bool as SWR_AvoidMoreWork. Its shape matches SetAlarm.
		return DispatchV2.ParseDataContainer(
			_databaseAccess.ExecuteDataSet("k2_sw_drv_wse_set_avoid_more_work",
				"OFF_Id", OFF_Id,
				"WSE_Id", WSE_Id,
				"SWR_AvoidMoreWork", SWR_AvoidMoreWork)
		);
	}
	
	[MethodAccess(AOB_AccessObject.Driver, ACL_AccessLevel.Standard)]
	[MethodAccess(AOB_AccessObject.CreateAutoDispatch, ACL_AccessLevel.Standard)]
	///<inheritdoc />
	public DataContainer SetManualRouting(int OFF_Id, int WSE_Id, bool SWR_ManualRouting)
	{
		// Sends the bool as SWR_ManualRouting to its own routine.
		return DispatchV2.ParseDataContainer(
			_databaseAccess.ExecuteDataSet("k2_sw_drv_wse_set_manual_routing",
				"OFF_Id", OFF_Id,
				"WSE_Id", WSE_Id,
				"SWR_ManualRouting", SWR_ManualRouting)
		);
	}
	
	[MethodAccess(AOB_AccessObject.Driver, ACL_AccessLevel.Standard)]
	[MethodAccess(AOB_AccessObject.CreateAutoDispatch, ACL_AccessLevel.Standard)]
	///<inheritdoc />
	public DataContainer SetSoonEmpty(int OFF_Id, int WSE_Id, bool SWR_SoonEmpty)
	{
		// Sends the bool as SWR_SoonEmpty to its own routine.
		return DispatchV2.ParseDataContainer(
			_databaseAccess.ExecuteDataSet("k2_sw_drv_wse_set_soon_empty",
				"OFF_Id", OFF_Id,
				"WSE_Id", WSE_Id,
				"SWR_SoonEmpty", SWR_SoonEmpty)
		);
	}
	
	[MethodAccess(AOB_AccessObject.Driver, ACL_AccessLevel.Standard)]
	[MethodAccess(AOB_AccessObject.CreateAutoDispatch, ACL_AccessLevel.Standard)]
	///<inheritdoc />
	public DataContainer SetPhoneNumber(int OFF_Id, int WSE_Id, string? WSE_PhoneNumber)
	{
		// The phone number may be null and is passed to the routine as received. This method does
		// not trim or check its format.
		return DispatchV2.ParseDataContainer(
			_databaseAccess.ExecuteDataSet("k2_sw_drv_wse_set_phone_number",
				"OFF_Id", OFF_Id,
				"WSE_Id", WSE_Id,
				"WSE_PhoneNumber", WSE_PhoneNumber)
		);
	}
	
	[MethodAccess(AOB_AccessObject.Driver, ACL_AccessLevel.Standard)]
	[MethodAccess(AOB_AccessObject.CreateAutoDispatch, ACL_AccessLevel.Standard)]
	///<inheritdoc />
	public DataSet GetEmployee(int OFF_Id, int WSE_Id)
	{
		// Returns the routine's DataSet directly instead of parsing it into a DataContainer, so
		// callers read its tables themselves.
		return _databaseAccess.ExecuteDataSet("k2_sw_drv_get_employee_from_working_session",
			"OFF_Id", OFF_Id,
			"WSE_Id", WSE_Id);
	}
	
	[MethodAccess(AOB_AccessObject.Driver, ACL_AccessLevel.Standard)]
	[MethodAccess(AOB_AccessObject.CreateAutoDispatch, ACL_AccessLevel.Standard)]
	///<inheritdoc />
	public DataSet GetWorkingSession(int OFF_Id, int EMP_Id, int VHC_Id)
	{
		// Finds a session from the employee and vehicle pair rather than from WSE_Id. Like
		// GetEmployee, it returns the raw DataSet.
		return _databaseAccess.ExecuteDataSet("k2_sw_drv_get_working_session",
			"OFF_Id", OFF_Id,
			"EMP_Id", EMP_Id,
			"VHC_Id", VHC_Id);
	}
	
}
