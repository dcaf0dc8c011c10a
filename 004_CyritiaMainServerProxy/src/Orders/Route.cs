/*
 * Forwards route upkeep to the injected caller: creating a blank route, reading, searching,
 * saving, activating, deleting, reordering and several exports. Each method builds a parameter
 * object named after the class and method and fills it from its arguments with no checks. It then
 * calls RestCall with a hand-written route of the form "/OrdersRoute/<method>/" and a null third
 * argument. The generic type argument fixes what comes back: a Route, a list, a Boolean or a
 * DataSet. Nothing is cached, so every call goes through the caller.
 */
using System.Collections.Generic;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Orders;
using Cyritia.Main.Model;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Server.Interfaces.Orders;

namespace Cyritia.Main.ServerProxy.Orders
{



    public class Route : IEditorDataAccess, IRoute
    {
		/// <summary>
		/// This is the proxy's only state. It is set once in the constructor and never replaced.
		/// There is no null check, so a null caller only shows up as an exception at the first
		/// method call.
		/// </summary>
		private readonly ICallerBase _callerBase;

        public Route(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

		public Cyritia.Main.Model.Route GetNew(System.Int32 OFF_Id)  {
			return _callerBase.RestCall<Cyritia.Main.Model.Route>("/OrdersRoute/GetNew/", new RouteGetNewParameter { OFF_Id = OFF_Id }, null);
		}

		/// <summary>
		/// Returns a list of routes, not a flag, taken straight from the call's result.
		/// </summary>
		public List<Cyritia.Main.Model.Route> SetDefault(System.Int32 OFF_Id, System.Int32 ROU_Id)  {
			return _callerBase.RestCall<List<Cyritia.Main.Model.Route>>("/OrdersRoute/SetDefault/", new RouteSetDefaultParameter { OFF_Id = OFF_Id, ROU_Id = ROU_Id }, null);
		}

		public System.Boolean SetActive(System.Int32 OFF_Id, System.Int32 ROU_Id, System.Boolean ROU_Active)  {
			return _callerBase.RestCall<System.Boolean>("/OrdersRoute/SetActive/", new RouteSetActiveParameter { OFF_Id = OFF_Id, ROU_Id = ROU_Id, ROU_Active = ROU_Active }, null);
		}

		/// <summary>
		/// CheckDelete and Delete are separate calls, and Delete does not run the check itself. A
		/// caller that wants the check must make both calls, in that order.
		/// </summary>
		public System.Boolean CheckDelete(System.Int32 OFF_Id, System.Int32 ROU_Id)  {
			return _callerBase.RestCall<System.Boolean>("/OrdersRoute/CheckDelete/", new RouteCheckDeleteParameter { OFF_Id = OFF_Id, ROU_Id = ROU_Id }, null);
		}

		public System.Boolean Delete(System.Int32 OFF_Id, System.Int32 ROU_Id)  {
			return _callerBase.RestCall<System.Boolean>("/OrdersRoute/Delete/", new RouteDeleteParameter { OFF_Id = OFF_Id, ROU_Id = ROU_Id }, null);
		}

		/// <summary>
		/// Up picks the direction for a single ROU_Id. ChangeOrderAlpha below takes no route id,
		/// only OFF_Id and falling.
		/// </summary>
		public System.Boolean ChangeOrder(System.Int32 OFF_Id, System.Int32 ROU_Id, System.Boolean Up)  {
			return _callerBase.RestCall<System.Boolean>("/OrdersRoute/ChangeOrder/", new RouteChangeOrderParameter { OFF_Id = OFF_Id, ROU_Id = ROU_Id, Up = Up }, null);
		}

		public System.Boolean ChangeOrderAlpha(System.Int32 OFF_Id, System.Boolean falling)  {
			return _callerBase.RestCall<System.Boolean>("/OrdersRoute/ChangeOrderAlpha/", new RouteChangeOrderAlphaParameter { OFF_Id = OFF_Id, falling = falling }, null);
		}

		/// <summary>
		/// fromDate and toDate are nullable and copied as given, so a null bound reaches the
		/// parameter object unchanged. The proxy sets no default range.
		/// </summary>
		public List<Cyritia.Main.Model.Route> Search(System.Int32 OFF_Id, System.String searchText, System.DateTime? fromDate, System.DateTime? toDate, System.String searchMode, System.Boolean activeOnly, System.Int32 ROG_Id, System.Int32 REG_Id)  {
			return _callerBase.RestCall<List<Cyritia.Main.Model.Route>>("/OrdersRoute/Search/", new RouteSearchParameter { OFF_Id = OFF_Id, searchText = searchText, fromDate = fromDate, toDate = toDate, searchMode = searchMode, activeOnly = activeOnly, ROG_Id = ROG_Id, REG_Id = REG_Id }, null);
		}

		public Cyritia.Main.Model.Route GetSingle(System.Int32 OFF_Id, System.Int32 ROU_Id)  {
			return _callerBase.RestCall<Cyritia.Main.Model.Route>("/OrdersRoute/GetSingle/", new RouteGetSingleParameter { OFF_Id = OFF_Id, ROU_Id = ROU_Id }, null);
		}

		/// <summary>
		/// The RestCall result is typed NoResult and dropped, so a save can only signal a problem
		/// through whatever RestCall itself does.
		/// </summary>
		public void Save(Cyritia.Main.Model.Route mod)  {
			 _callerBase.RestCall<NoResult>("/OrdersRoute/Save/", new RouteSaveParameter { mod = mod }, null);
		}

		/// <summary>
		/// The five DataSet exports differ only in route and parameter type, and each returns its
		/// call's DataSet untouched.
		/// </summary>
		public System.Data.DataSet GetAllForExcelExportGeneral(System.Int32 OFF_Id)  {
			return _callerBase.RestCall<System.Data.DataSet>("/OrdersRoute/GetAllForExcelExportGeneral/", new RouteGetAllForExcelExportGeneralParameter { OFF_Id = OFF_Id }, null);
		}

		public System.Data.DataSet GetAllForExcelExportLineHaul(System.Int32 OFF_Id)  {
			return _callerBase.RestCall<System.Data.DataSet>("/OrdersRoute/GetAllForExcelExportLineHaul/", new RouteGetAllForExcelExportLineHaulParameter { OFF_Id = OFF_Id }, null);
		}

		public System.Data.DataSet GetAllForExcelExportDelivery(System.Int32 OFF_Id)  {
			return _callerBase.RestCall<System.Data.DataSet>("/OrdersRoute/GetAllForExcelExportDelivery/", new RouteGetAllForExcelExportDeliveryParameter { OFF_Id = OFF_Id }, null);
		}

		public System.Data.DataSet GetAllForExcelExportPickup(System.Int32 OFF_Id)  {
			return _callerBase.RestCall<System.Data.DataSet>("/OrdersRoute/GetAllForExcelExportPickup/", new RouteGetAllForExcelExportPickupParameter { OFF_Id = OFF_Id }, null);
		}

		public System.Data.DataSet GetAllForExcelExportSchedules(System.Int32 OFF_Id)  {
			return _callerBase.RestCall<System.Data.DataSet>("/OrdersRoute/GetAllForExcelExportSchedules/", new RouteGetAllForExcelExportSchedulesParameter { OFF_Id = OFF_Id }, null);
		}

		/// <summary>
		/// Unlike the exports above, this method and the next return lists of Route models instead
		/// of a DataSet.
		/// </summary>
		public List<Cyritia.Main.Model.Route> GetAllForExcelExportDeliveryOptions(System.Int32 OFF_Id)  {
			return _callerBase.RestCall<List<Cyritia.Main.Model.Route>>("/OrdersRoute/GetAllForExcelExportDeliveryOptions/", new RouteGetAllForExcelExportDeliveryOptionsParameter { OFF_Id = OFF_Id }, null);
		}

		public List<Cyritia.Main.Model.Route> GetAllForExcelExportRouteGroups(System.Int32 OFF_Id)  {
			return _callerBase.RestCall<List<Cyritia.Main.Model.Route>>("/OrdersRoute/GetAllForExcelExportRouteGroups/", new RouteGetAllForExcelExportRouteGroupsParameter { OFF_Id = OFF_Id }, null);
		}

    }
}
