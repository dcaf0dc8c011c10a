/*
 * Exposes route lookups for automatic dispatch, each method calling one stored procedure through
 * the injected IDatabaseAccess with its arguments as name/value pairs. Three obsolete methods
 * return the raw DataSet for scheduled pickup, delivery and line-haul routes. Their Model
 * counterparts run the very same procedures and turn the result into a RoutesResult via
 * AutoDispatchMapper.MapRoutesDataSet, as do the direct, date-based and single-route lookups. The
 * date-based variants add ROU_Date and instanceDays to the address or OFF_Id filters. Capacity
 * lookup is the one method that sends a list, as an id table, and it maps through
 * MapCapacitiesDataSet into a List<RouteCapacity>.
 */
using System;
using System.Collections.Generic;
using System.Data;

using NodaTime;

using Cyritia.Main.Model;
using Cyritia.Main.Model.AutoDispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Orders {
	public class AutoDispatch : IAutoDispatch, IDatabaseAccesssProperty {
		private readonly IDatabaseAccess _databaseAccess;
		public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }
		/// <summary>
		/// The instance is stored without a null check, so a null here only surfaces as a
		/// NullReferenceException on the first lookup.
		/// </summary>
		public AutoDispatch(IDatabaseAccess databaseAccess) {
			_databaseAccess = databaseAccess;
		}

		/// <summary>
		/// Returns the untyped DataSet. Procedure name and parameters match
		/// GetScheduledPickupRoutesModel, so a change to one call has to be made in the other too.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Common, ACL_AccessLevel.Read)]
		[Obsolete("Use GetScheduledPickupRoutesModel instead.")]
		public DataSet GetScheduledPickupRoutes(int OFF_Id, int COU_Id, string ZipCode, string City, string Street, string StreetNo) {
			DataSet ds = _databaseAccess.ExecuteDataSet("k2_ods_auto_get_scheduled_pickup_routes"
				, "OFF_Id", OFF_Id
				, "COU_Id", COU_Id
				, "ZipCode", ZipCode
				, "City", City
				, "Street", Street
				, "StreetNo", StreetNo
			);
			return ds;
		}

		/// <summary>
		/// Same procedure and arguments as GetScheduledDeliveryRoutesModel, but the DataSet is
		/// returned unmapped.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Common, ACL_AccessLevel.Read)]
		[Obsolete("Use GetScheduledDeliveryRoutesModel instead.")]
		public DataSet GetScheduledDeliveryRoutes(int OFF_Id, int COU_Id, string ZipCode, string City, string Street, string StreetNo) {
			DataSet ds = _databaseAccess.ExecuteDataSet("k2_ods_auto_get_scheduled_delivery_routes"
				, "OFF_Id", OFF_Id
				, "COU_Id", COU_Id
				, "ZipCode", ZipCode
				, "City", City
				, "Street", Street
				, "StreetNo", StreetNo
			);
			return ds;
		}
		
		/// <summary>
		/// Line-haul lookup filters by OFF_Id alone and sends no address.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Common, ACL_AccessLevel.Read)]
		[Obsolete("Use GetScheduledLineHaulRoutesModel instead.")]
		public DataSet GetScheduledLineHaulRoutes(int OFF_Id) {
			DataSet ds = _databaseAccess.ExecuteDataSet("k2_ods_auto_get_scheduled_line_haul_routes"
				, "OFF_Id", OFF_Id
			);
			return ds;
		}

		/// <summary>
		/// Both ends are sent as separate _From and _To parameter groups with no date, which is
		/// what separates this call from GetDirectRoutesModel.
		/// </summary>
		[MethodAccess(AOB_AccessObject.PriceZoneMatrix, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Common_self, ACL_AccessLevel.Read)]
		public RoutesResult GetScheduledDirectRoutesModel(int OFF_Id, int COU_Id_From, string ZipCode_From, string City_From, string Street_From, string StreetNo_From, int COU_Id_To, string ZipCode_To, string City_To, string Street_To, string StreetNo_To) {
			DataSet ds = _databaseAccess.ExecuteDataSet("k2_ods_auto_get_scheduled_direct_routes"
				, "OFF_Id", OFF_Id
				, "COU_Id_From", COU_Id_From
				, "ZipCode_From", ZipCode_From
				, "City_From", City_From
				, "Street_From", Street_From
				, "StreetNo_From", StreetNo_From
				, "COU_Id_To", COU_Id_To
				, "ZipCode_To", ZipCode_To
				, "City_To", City_To
				, "Street_To", Street_To
				, "StreetNo_To", StreetNo_To
			);
			return AutoDispatchMapper.MapRoutesDataSet(ds);
		}

		[MethodAccess(AOB_AccessObject.PriceZoneMatrix, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Common_self, ACL_AccessLevel.Read)]
		public RoutesResult GetScheduledPickupRoutesModel(int OFF_Id, int COU_Id, string ZipCode, string City, string Street, string StreetNo) {
			DataSet ds = _databaseAccess.ExecuteDataSet("k2_ods_auto_get_scheduled_pickup_routes"
				, "OFF_Id", OFF_Id
				, "COU_Id", COU_Id
				, "ZipCode", ZipCode
				, "City", City
				, "Street", Street
				, "StreetNo", StreetNo
			);
			return AutoDispatchMapper.MapRoutesDataSet(ds);
		}

		[MethodAccess(AOB_AccessObject.PriceZoneMatrix, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Common_self, ACL_AccessLevel.Read)]
		public RoutesResult GetScheduledDeliveryRoutesModel(int OFF_Id, int COU_Id, string ZipCode, string City, string Street, string StreetNo) {
			DataSet ds = _databaseAccess.ExecuteDataSet("k2_ods_auto_get_scheduled_delivery_routes"
				, "OFF_Id", OFF_Id
				, "COU_Id", COU_Id
				, "ZipCode", ZipCode
				, "City", City
				, "Street", Street
				, "StreetNo", StreetNo
			);
			return AutoDispatchMapper.MapRoutesDataSet(ds);
		}

		[MethodAccess(AOB_AccessObject.PriceZoneMatrix, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Common_self, ACL_AccessLevel.Read)]
		public RoutesResult GetScheduledLineHaulRoutesModel(int OFF_Id) {
			DataSet ds = _databaseAccess.ExecuteDataSet("k2_ods_auto_get_scheduled_line_haul_routes"
				, "OFF_Id", OFF_Id
			);
			return AutoDispatchMapper.MapRoutesDataSet(ds);
		}

		/// <summary>
		/// ROU_Date is a NodaTime LocalDate, a calendar date without time or zone. It goes to the
		/// procedure unchanged together with instanceDays, and this method does nothing else with
		/// either value.
		/// </summary>
		[MethodAccess(AOB_AccessObject.PriceZoneMatrix, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Common_self, ACL_AccessLevel.Read)]
		public RoutesResult GetDirectRoutesModel(int OFF_Id, LocalDate ROU_Date, int instanceDays, int COU_Id_From, string ZipCode_From, string City_From, string Street_From, string StreetNo_From, int COU_Id_To, string ZipCode_To, string City_To, string Street_To, string StreetNo_To) {
			DataSet ds = _databaseAccess.ExecuteDataSet("k2_ods_auto_get_direct_routes"
				, "OFF_Id", OFF_Id
				, "ROU_Date", ROU_Date
				, "instanceDays", instanceDays
				, "COU_Id_From", COU_Id_From
				, "ZipCode_From", ZipCode_From
				, "City_From", City_From
				, "Street_From", Street_From
				, "StreetNo_From", StreetNo_From
				, "COU_Id_To", COU_Id_To
				, "ZipCode_To", ZipCode_To
				, "City_To", City_To
				, "Street_To", Street_To
				, "StreetNo_To", StreetNo_To
			);
			return AutoDispatchMapper.MapRoutesDataSet(ds);
		}

		/// <summary>
		/// Argument order differs from GetScheduledPickupRoutesModel because COU_Id comes before
		/// the date, so positional callers moving between the two must reorder.
		/// </summary>
		[MethodAccess(AOB_AccessObject.PriceZoneMatrix, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Common_self, ACL_AccessLevel.Read)]
		public RoutesResult GetPickupRoutesModel(int OFF_Id, int COU_Id, LocalDate ROU_Date, int instanceDays, string ZipCode, string City, string Street, string StreetNo) {
			DataSet ds = _databaseAccess.ExecuteDataSet("k2_ods_auto_get_pickup_routes"
				, "OFF_Id", OFF_Id
				, "COU_Id", COU_Id
				, "ROU_Date", ROU_Date
				, "instanceDays", instanceDays
				, "ZipCode", ZipCode
				, "City", City
				, "Street", Street
				, "StreetNo", StreetNo
			);
			return AutoDispatchMapper.MapRoutesDataSet(ds);
		}

		[MethodAccess(AOB_AccessObject.PriceZoneMatrix, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Common_self, ACL_AccessLevel.Read)]
		public RoutesResult GetDeliveryRoutesModel(int OFF_Id, int COU_Id, LocalDate ROU_Date, int instanceDays, string ZipCode, string City, string Street, string StreetNo) {
			DataSet ds = _databaseAccess.ExecuteDataSet("k2_ods_auto_get_delivery_routes"
				, "OFF_Id", OFF_Id
				, "COU_Id", COU_Id
				, "ROU_Date", ROU_Date
				, "instanceDays", instanceDays
				, "ZipCode", ZipCode
				, "City", City
				, "Street", Street
				, "StreetNo", StreetNo
			);
			return AutoDispatchMapper.MapRoutesDataSet(ds);
		}

		[MethodAccess(AOB_AccessObject.PriceZoneMatrix, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Common_self, ACL_AccessLevel.Read)]
		public RoutesResult GetLineHaulRoutesModel(int OFF_Id, LocalDate ROU_Date, int instanceDays) {
			DataSet ds = _databaseAccess.ExecuteDataSet("k2_ods_auto_get_line_haul_routes"
				, "OFF_Id", OFF_Id
				, "ROU_Date", ROU_Date
				, "instanceDays", instanceDays
			);
			return AutoDispatchMapper.MapRoutesDataSet(ds);
		}

		/// <summary>
		/// A single ROU_Id still comes back as a RoutesResult, the same shape as the multi-route
		/// lookups, because it goes through the same mapper.
		/// </summary>
		[MethodAccess(AOB_AccessObject.PriceZoneMatrix, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Common_self, ACL_AccessLevel.Read)]
		public RoutesResult GetRouteModel(int OFF_Id, int ROU_Id) {
			DataSet ds = _databaseAccess.ExecuteDataSet("k2_ods_auto_get_route"
				, "OFF_Id", OFF_Id
				, "ROU_Id", ROU_Id
			);
			return AutoDispatchMapper.MapRoutesDataSet(ds);
		}

		/// <summary>
		/// On the database side the parameters are named ExtraDays and StartDate, not the C# names,
		/// so renaming the arguments here changes nothing for the procedure.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Common_self, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.PriceZoneMatrix, ACL_AccessLevel.Read)]
		public List<RouteCapacity> GetRoutesCapacitiesModel(int OFF_Id, int extraDays, LocalDate autodispatchStartDate, List<int> ROU_Ids) {
			// ROU_Ids is converted by GetIdDataTable into a DataTable and sent under a name
			// carrying the tabletype:Id suffix; the List itself never reaches the procedure.
			DataSet ds = _databaseAccess.ExecuteDataSet("k2_rou_get_capacity"
				, "OFF_Id", OFF_Id
				, "ExtraDays", extraDays
				, "StartDate", autodispatchStartDate
				, "ROU_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(ROU_Ids)
			);
			// Capacities use their own mapper, so the result is a flat List<RouteCapacity> rather
			// than a RoutesResult.
			return AutoDispatchMapper.MapCapacitiesDataSet(ds);
		}
	}
}
