/*
 * Reads the vehicle positions or the employee positions of one office through two stored
 * procedures. ExecuteModels maps each result straight to a list of PostionResource. OFF_Id is the
 * only parameter, and the class holds no state beyond the injected database access.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Api;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Api;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Api
{
	public class Positions : IPositions, IDatabaseAccesssProperty
	{
		private readonly IDatabaseAccess _databaseAccess;

		public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

		public Positions(IDatabaseAccess databaseAccess)
		{
			_databaseAccess = databaseAccess;
		}

		[MethodAccess(AOB_AccessObject.Api, ACL_AccessLevel.Read)]
		public List<PostionResource> GetVehiclePositions(
			int OFF_Id)
		{
			// OFF_Id is sent unchanged, so 0 reaches the procedure as 0, unlike the optional ids
			// that other classes pass through NullIfZeroOrEmpty.
			return
				_databaseAccess
					.ExecuteModels<PostionResource>("k2_api_postions_get_vehicle_positions",
						"OFF_Id", OFF_Id);
		}

		[MethodAccess(AOB_AccessObject.Api, ACL_AccessLevel.Read)]
		public List<PostionResource> GetEmployeePositions(
			int OFF_Id)
		{
			return
				_databaseAccess
					.ExecuteModels<PostionResource>("k2_api_postions_get_employee_positions",
						"OFF_Id", OFF_Id);
		}
	}
}
