/*
 * Reads single working sessions by WSE_Id through the injected IDatabaseAccess, running one named
 * routine per method and parsing the result with DispatchV2.ParseDataContainer. It holds no state
 * besides the database access object, and each method needs both OFF_Id and WSE_Id.
 */
using Microsoft.Data.SqlClient;
using Newtonsoft.Json;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Dispatching;

namespace Cyritia.Main.Server.Dispatching;

/// <inheritdoc cref="IWorkingSessions" />
public class WorkingSessions : IWorkingSessions, IDatabaseAccesssProperty
{
	private readonly IDatabaseAccess _databaseAccess;
	public IDatabaseAccess DatabaseAccess => _databaseAccess;
	
	///<summary> Creates a new WorkingSessions instance.</summary>
	public WorkingSessions(IDatabaseAccess databaseAccess)
	{
		_databaseAccess = databaseAccess;
	}
	
	[MethodAccess(AOB_AccessObject.Driver, ACL_AccessLevel.Standard)]
	[MethodAccess(AOB_AccessObject.CreateAutoDispatch, ACL_AccessLevel.Standard)]
	///<inheritdoc />
	public DataContainer GetSingle(int OFF_Id, int WSE_Id)
	{
		// Plain read of one session, calling the sw2 routine with the office and session ids.
		return DispatchV2.ParseDataContainer(
			_databaseAccess.ExecuteDataSet("k2_sw2_wse_get_single",
				"OFF_Id", OFF_Id,
				"WSE_Id", WSE_Id)
		);
	}
	
	[MethodAccess(AOB_AccessObject.Driver, ACL_AccessLevel.Standard)]
	[MethodAccess(AOB_AccessObject.CreateAutoDispatch, ACL_AccessLevel.Standard)]
	///<inheritdoc />
	public DataContainer GetSingleAndCreateDriverMessage(int OFF_Id, int WSE_Id)
	{
		// Uses a different routine from GetSingle that takes the same two ids. Its name says it
		// also creates a driver message, so it is not a drop-in replacement for GetSingle.
		return DispatchV2.ParseDataContainer(
			_databaseAccess.ExecuteDataSet("k2_sw_drv_get_single_and_create_driver_message",
				"OFF_Id", OFF_Id,
				"WSE_Id", WSE_Id)
		);
	}
	
}
