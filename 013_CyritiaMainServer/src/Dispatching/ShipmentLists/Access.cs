/*
 * Wraps the shipment-list stored procedures. They check for conflicts, switch lists active or
 * inactive, and load one assignment list with its shipments and deliveries. They also create lists
 * for a scanning batch, employee, vehicle, subcontractor, route or hub, add shipments to a list,
 * and search. Each public method makes one procedure call. Create methods return the procedure's
 * scalar as an int, SetActive-style calls return ExecuteNonQuery's bool, and reads return raw
 * DataSets. GetAssignmentList is the exception: it parses its set through LoadAssignmentList. The
 * class keeps no state besides the injected database access.
 */
using System;
using System.Data;
using System.Collections.Generic;
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Dispatching.ShipmentLists;
using Cyritia.Main.Server.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Dispatching.ShipmentLists
{
	public class Access : IAccess, IDatabaseAccesssProperty
	{
		private readonly IDatabaseAccess _databaseAccess;

		public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

		public Access(IDatabaseAccess databaseAccess)
		{
			_databaseAccess = databaseAccess;
		}

		[MethodAccess(AOB_AccessObject.Shipment, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.ImportSessions, ACL_AccessLevel.Read)]
		public DataSet CheckForConflicts(
			int OFF_Id,
			int ALI_Id)
		{
			// The raw DataSet is returned with no parsing, so callers read the tables the
			// procedure returns.
			return
				_databaseAccess
					.ExecuteDataSet("k2_sw_list_check_for_conflicts",
						"OFF_Id", OFF_Id,
						"ALI_Id", ALI_Id);
		}

		[MethodAccess(AOB_AccessObject.Shipment, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.ImportSessions, ACL_AccessLevel.Read)]
		public bool SetActive(
			int OFF_Id,
			int ALI_Id,
			bool active)
		{
			// Both activating and deactivating go through this one call. The flag is passed as the
			// Active parameter and the bool from ExecuteNonQuery is returned.
			return
				_databaseAccess
					.ExecuteNonQuery("k2_sw_list_set_active",
						"OFF_Id", OFF_Id,
						"ALI_Id", ALI_Id,
						"Active", active);
		}

		[MethodAccess(AOB_AccessObject.Shipment, ACL_AccessLevel.Read)]
		public bool SetInactiveForScanningBatch(
			int OFF_Id,
			int scanningBatchId,
			int ALI_Id)
		{
			// All three ids are sent as given, so a zero scanning batch id reaches the procedure
			// as 0.
			return
				_databaseAccess
					.ExecuteNonQuery("k2_sw_list_set_inactive_for_scanning_batch",
						"OFF_Id", OFF_Id,
						"ScanningBatchId", scanningBatchId,
						"ALI_Id", ALI_Id);
		}

		[MethodAccess(AOB_AccessObject.Shipment, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.ImportSessions, ACL_AccessLevel.Read)]
		public AssignmentList GetAssignmentList(
			int OFF_Id,
			int ALI_Id,
			int REP_Id,
			string groupKey)
		{
			// Returns null when the procedure returns an empty set. Otherwise it returns the list
			// that LoadAssignmentList builds from every returned table.
			return
				LoadAssignmentList(
					_databaseAccess
						.ExecuteDataSet("k2_sw_list_get_assignment_list",
							"OFF_Id", OFF_Id,
							"ALI_Id", ALI_Id,
							"REP_Id", REP_Id,
							"GroupKey", groupKey));
		}

		private static AssignmentList LoadAssignmentList(DataSet ds)
		{
			// Rows from every table are routed by their Data column, so the procedure can return
			// the list header and its shipments in any table order. Every table must have a string
			// Data column; a DBNull there makes the string cast throw.
			if (Util.DataSetEmpty(ds))
			{
				return null;
			}

			var al = new AssignmentList();

			foreach (DataTable table in ds.Tables)
			{
				foreach (DataRow row in table.Rows)
				{
					switch ((string)row["Data"])
					{
						// If several header rows arrive, each is loaded into the same object in
						// table order.
						case "ASSIGNMENTLIST":
							al.Load(row);
							break;
						case "ASSIGNMENTLISTSHIPMENT":
							var alsh = new AssignmentListShipment();
							alsh.Load(row);
							al.Shipments.Add(alsh);
							break;
					}
				}
			}

			// Deliveries are parsed separately from the whole set, so
			// OrderDataStructure.LoadDeliveries sees the same tables, including the rows already
			// handled above.
			al.Deliveries = OrderDataStructure.LoadDeliveries(ds);

			return al;
		}

		[MethodAccess(AOB_AccessObject.Shipment, ACL_AccessLevel.Read)]
		public int CreateScanningBatchAssignmentList(
			int OFF_Id,
			int USR_Id,
			int OFF_Id_Resource,
			int EMP_Id,
			int VHC_Id,
			int SCO_Id,
			int HUB_Id,
			int scanningBatchId,
			string scanningBatchComment)
		{
			// EMP, VHC, SCO and HUB ids go through NullIfZeroOrEmpty, so any of them can be left
			// as 0. The scanning batch id and both office ids are sent as given.
			return
				Util.CheckForNullInteger(
					_databaseAccess
						.ExecuteScalar("k2_sw_list_create_scanningbatch_assignment_list",
							"OFF_Id", OFF_Id,
							"USR_Id", USR_Id,
							"OFF_Id_Resource", OFF_Id_Resource,
							"EMP_Id", _databaseAccess.NullIfZeroOrEmpty(EMP_Id),
							"VHC_Id", _databaseAccess.NullIfZeroOrEmpty(VHC_Id),
							"SCO_Id", _databaseAccess.NullIfZeroOrEmpty(SCO_Id),
							"HUB_Id", _databaseAccess.NullIfZeroOrEmpty(HUB_Id),
							"ScanningBatchId", scanningBatchId,
							"ScanningBatchComment", scanningBatchComment));
		}

		[MethodAccess(AOB_AccessObject.Shipment, ACL_AccessLevel.Read)]
		public int CreateEmployeeAssignmentList(
			int OFF_Id,
			int USR_Id,
			int OFF_Id_Resource,
			int EMP_Id,
			int WSE_Id,
			LocalDate? orderDate,
			bool pickup,
			bool lineHaul,
			bool delivery,
			bool pointToPoint,
			bool groupByHub,
			bool includeShipmentsWithoutWorkingSession)
		{
			// EMP_Id is sent as given because it selects the list's resource. Only WSE_Id goes
			// through NullIfZeroOrEmpty. A null orderDate is passed on as null.
			return
				Util.CheckForNullInteger(
					_databaseAccess
						.ExecuteScalar("k2_sw_list_create_employee_assignment_list",
							"OFF_Id", OFF_Id,
							"USR_Id", USR_Id,
							"OFF_Id_Resource", OFF_Id_Resource,
							"EMP_Id", EMP_Id,
							"WSE_Id", _databaseAccess.NullIfZeroOrEmpty(WSE_Id),
							"OrderDate", orderDate,
							"Pickup", pickup,
							"Delivery", delivery,
							"LineHaul", lineHaul,
							"PointToPoint", pointToPoint,
							"GroupByHub", groupByHub,
							"IncludeShipmentsWithoutWorkingSession", includeShipmentsWithoutWorkingSession));
		}

		[MethodAccess(AOB_AccessObject.Shipment, ACL_AccessLevel.Read)]
		public int CreateVehicleAssignmentList(
			int OFF_Id,
			int USR_Id,
			int OFF_Id_Resource,
			int VHC_Id,
			int WSE_Id,
			LocalDate? orderDate,
			bool pickup,
			bool lineHaul,
			bool delivery,
			bool pointToPoint,
			bool groupByHub,
			bool includeShipmentsWithoutWorkingSession)
		{
			// Mirrors the employee variant with VHC_Id as the resource. It sends the same flags,
			// including IncludeShipmentsWithoutWorkingSession.
			return
				Util.CheckForNullInteger(
					_databaseAccess
						.ExecuteScalar("k2_sw_list_create_vehicle_assignment_list",
							"OFF_Id", OFF_Id,
							"USR_Id", USR_Id,
							"OFF_Id_Resource", OFF_Id_Resource,
							"VHC_Id", VHC_Id,
							"WSE_Id", _databaseAccess.NullIfZeroOrEmpty(WSE_Id),
							"OrderDate", orderDate,
							"Pickup", pickup,
							"Delivery", delivery,
							"LineHaul", lineHaul,
							"PointToPoint", pointToPoint,
							"GroupByHub", groupByHub,
							"IncludeShipmentsWithoutWorkingSession", includeShipmentsWithoutWorkingSession));
		}

		[MethodAccess(AOB_AccessObject.Shipment, ACL_AccessLevel.Read)]
		public int CreateSubcontractorAssignmentList(
			int OFF_Id,
			int USR_Id,
			int OFF_Id_Resource,
			int SCO_Id,
			LocalDate? orderDate,
			bool pickup,
			bool lineHaul,
			bool delivery,
			bool pointToPoint,
			bool groupByHub)
		{
			// Unlike the employee and vehicle variants, this variant sends no working-session id
			// and no flag for shipments without one.
			return
				Util.CheckForNullInteger(
					_databaseAccess
						.ExecuteScalar("k2_sw_list_create_subcontractor_assignment_list",
							"OFF_Id", OFF_Id,
							"USR_Id", USR_Id,
							"OFF_Id_Resource", OFF_Id_Resource,
							"SCO_Id", SCO_Id,
							"OrderDate", orderDate,
							"Pickup", pickup,
							"Delivery", delivery,
							"LineHaul", lineHaul,
							"PointToPoint", pointToPoint,
							"GroupByHub", groupByHub));
		}
		[MethodAccess(AOB_AccessObject.Shipment, ACL_AccessLevel.Read)]
		public int CreateRouteAssignmentList(
			int OFF_Id,
			int USR_Id,
			int OFF_Id_Resource,
			int ROU_Id,
			LocalDate? orderDate,
			bool pickup,
			bool lineHaul,
			bool delivery,
			bool pointToPoint,
			bool groupByHub)
		{
			// Same parameter set as the subcontractor variant, with ROU_Id as the resource.
			return
				Util.CheckForNullInteger(
					_databaseAccess
						.ExecuteScalar("k2_sw_list_create_route_assignment_list",
							"OFF_Id", OFF_Id,
							"USR_Id", USR_Id,
							"OFF_Id_Resource", OFF_Id_Resource,
							"ROU_Id", ROU_Id,
							"OrderDate", orderDate,
							"Pickup", pickup,
							"Delivery", delivery,
							"LineHaul", lineHaul,
							"PointToPoint", pointToPoint,
							"GroupByHub", groupByHub));
		}

		[MethodAccess(AOB_AccessObject.Shipment, ACL_AccessLevel.Read)]
		public int CreateHubAssignmentList(
			int OFF_Id,
			int USR_Id,
			int HUB_Id,
			LocalDate? orderDate,
			bool pickup,
			bool lineHaul,
			bool delivery,
			bool pointToPoint,
			bool groupByHub)
		{
			// The only create call without OFF_Id_Resource: HUB_Id alone selects the resource.
			return
				Util.CheckForNullInteger(
					_databaseAccess
						.ExecuteScalar("k2_sw_list_create_hub_assignment_list",
							"OFF_Id", OFF_Id,
							"USR_Id", USR_Id,
							"HUB_Id", HUB_Id,
							"OrderDate", orderDate,
							"Pickup", pickup,
							"Delivery", delivery,
							"LineHaul", lineHaul,
							"PointToPoint", pointToPoint,
							"GroupByHub", groupByHub));
		}

		[MethodAccess(AOB_AccessObject.Shipment, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.ImportSessions, ACL_AccessLevel.Read)]
		public DataSet GetAssignmentListShipments(
			int OFF_Id,
			int USR_Id,
			int OFF_Id_Resource,
			int EMP_Id,
			int VHC_Id,
			int WSE_Id,
			int SCO_Id,
			int ROU_Id,
			int HUB_Id,
			bool includeShipmentsWithoutWorkingSession)
		{
			// Every resource id goes through NullIfZeroOrEmpty, so callers can fill only the ones
			// that apply and leave the rest as 0. The USR_Id argument is not sent to the
			// procedure.
			return
				_databaseAccess
					.ExecuteDataSet("k2_sw_list_get_common_assignment_list_shipment",
						"OFF_Id", OFF_Id,
						"OFF_Id_Resource", OFF_Id_Resource,
						"EMP_Id", _databaseAccess.NullIfZeroOrEmpty(EMP_Id),
						"VHC_Id", _databaseAccess.NullIfZeroOrEmpty(VHC_Id),
						"WSE_Id", _databaseAccess.NullIfZeroOrEmpty(WSE_Id),
						"SCO_Id", _databaseAccess.NullIfZeroOrEmpty(SCO_Id),
						"ROU_Id", _databaseAccess.NullIfZeroOrEmpty(ROU_Id),
						"HUB_Id", _databaseAccess.NullIfZeroOrEmpty(HUB_Id),
						"IncludeShipmentsWithoutWorkingSession", includeShipmentsWithoutWorkingSession);
		}

		[MethodAccess(AOB_AccessObject.Shipment, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.ImportSessions, ACL_AccessLevel.Write)]
		public int CreateAssignmentList(
			int OFF_Id,
			int USR_Id,
			int OFF_Id_Resource,
			int EMP_Id,
			int VHC_Id,
			int WSE_Id,
			int SCO_Id,
			int ROU_Id,
			int HUB_Id,
			LocalDate? orderDate,
			bool groupByHub,
			int ScanningBatchId,
			string ScanningBatchComment)
		{
			// The general form of the create calls. Every resource id and the scanning batch id go
			// through NullIfZeroOrEmpty, whereas CreateScanningBatchAssignmentList sends its batch
			// id unchanged.
			return
				Util.CheckForNullInteger(
					_databaseAccess
						.ExecuteScalar("k2_sw_list_create_assignment_list",
							"OFF_Id", OFF_Id,
							"USR_Id", USR_Id,
							"OFF_Id_Resource", OFF_Id_Resource,
							"EMP_Id", _databaseAccess.NullIfZeroOrEmpty(EMP_Id),
							"VHC_Id", _databaseAccess.NullIfZeroOrEmpty(VHC_Id),
							"WSE_Id", _databaseAccess.NullIfZeroOrEmpty(WSE_Id),
							"SCO_Id", _databaseAccess.NullIfZeroOrEmpty(SCO_Id),
							"ROU_Id", _databaseAccess.NullIfZeroOrEmpty(ROU_Id),
							"HUB_Id", _databaseAccess.NullIfZeroOrEmpty(HUB_Id),
							"OrderDate", orderDate,
							"GroupByHub", groupByHub,
							"ScanningBatchId", _databaseAccess.NullIfZeroOrEmpty(ScanningBatchId),
							"ScanningBatchComment", ScanningBatchComment));
		}

		[MethodAccess(AOB_AccessObject.Shipment, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.ImportSessions, ACL_AccessLevel.Write)]
		public bool CreateAssignmentListShipments(
			int OFF_Id,
			int ALI_Id,
			List<OfficeIdAndId> shis)
		{
			// The two int columns form the rows sent as the OfficeIdAndId table parameter, and
			// their order matters because rows are added by position.
			DataTable oiai = new();
			oiai.Columns.Add("OFF_Id", typeof(int));
			oiai.Columns.Add("XXX_Id", typeof(int));

			foreach (OfficeIdAndId sh in shis)
			{
				// Each entry becomes one row of (OFF_Id, Id), and duplicates are kept. An empty
				// list sends an empty table; a null list throws in the foreach.
				oiai.Rows.Add(sh.OFF_Id, sh.Id);
			}

			return
					_databaseAccess
						.ExecuteNonQuery("k2_sw_list_add_assignment_list_shipments",
							"OFF_Id", OFF_Id,
							"ALI_Id", ALI_Id,
							"OfficeIdAndIds=tabletype:OfficeIdAndId", oiai);
		}

		[MethodAccess(AOB_AccessObject.Shipment, ACL_AccessLevel.Read)]
		public DataSet Search(
			int OFF_Id,
			int DEL_Id,
			int SHI_Id,
			DateTime dateFrom,
			DateTime dateTo,
			bool includeUnfiled,
			bool includeFiled,
			bool showInactive)
		{
			// DEL_Id and SHI_Id are sent as given rather than through NullIfZeroOrEmpty, so 0
			// reaches the procedure as 0. The three bool flags are passed through unchanged.
			return
				_databaseAccess
					.ExecuteDataSet("k2_sw_list_search",
						"OFF_Id", OFF_Id,
						"DEL_Id", DEL_Id,
						"SHI_Id", SHI_Id,
						"DateFrom", dateFrom,
						"DateTo", dateTo,
						"IncludeUnfiled", includeUnfiled,
						"IncludeFiled", includeFiled,
						"ShowInactive", showInactive);
		}
	}
}
