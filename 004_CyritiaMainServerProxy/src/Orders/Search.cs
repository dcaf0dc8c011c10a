/*
 * Forwards lookups of customers, employees, subcontractors, deliveries and customer statistical
 * groups to the injected caller. Each method copies its keyword, trash flag and filters into its
 * own parameter object. It then calls RestCall on a literal "/OrdersSearch/<method>/" route. The
 * static using of Cyritia.Main.Model.Orders.Search brings that type's members into scope without
 * qualification. This avoids naming it beside this class, which has the same simple name.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Orders;
using static Cyritia.Main.Model.Orders.Search;
using Cyritia.Main.Model;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Server.Interfaces.Orders;

namespace Cyritia.Main.ServerProxy.Orders
{



    public class Search  : ISearch
    {
		private readonly ICallerBase _callerBase;

        public Search(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

		/// <summary>
		/// PayingCustomersOnly is a filter only the customer search has. All six values are
		/// forwarded without checks.
		/// </summary>
		public System.Data.DataSet SearchCustomers(System.Int32 OFF_Id, CustomerSearchModes SearchMode, System.String KeyWord, System.Boolean DisplayTrashed, System.Boolean PayingCustomersOnly, System.Int32 REG_Id)  {
			return _callerBase.RestCall<System.Data.DataSet>("/OrdersSearch/SearchCustomers/", new SearchSearchCustomersParameter { OFF_Id = OFF_Id, SearchMode = SearchMode, KeyWord = KeyWord, DisplayTrashed = DisplayTrashed, PayingCustomersOnly = PayingCustomersOnly, REG_Id = REG_Id }, null);
		}

		public System.Data.DataSet SearchEmployees(System.Int32 OFF_Id, EmployeeSearchModes SearchMode, System.String KeyWord, System.Boolean DisplayTrashed, System.Int32 REG_Id)  {
			return _callerBase.RestCall<System.Data.DataSet>("/OrdersSearch/SearchEmployees/", new SearchSearchEmployeesParameter { OFF_Id = OFF_Id, SearchMode = SearchMode, KeyWord = KeyWord, DisplayTrashed = DisplayTrashed, REG_Id = REG_Id }, null);
		}

		/// <summary>
		/// The subcontractor search takes no REG_Id, so no region value reaches its parameter.
		/// </summary>
		public System.Data.DataSet SearchSubcontractors(System.Int32 OFF_Id, ServiceCompanySearchModes SearchMode, System.String KeyWord, System.Boolean DisplayTrashed)  {
			return _callerBase.RestCall<System.Data.DataSet>("/OrdersSearch/SearchSubcontractors/", new SearchSearchSubcontractorsParameter { OFF_Id = OFF_Id, SearchMode = SearchMode, KeyWord = KeyWord, DisplayTrashed = DisplayTrashed }, null);
		}

		/// <summary>
		/// Takes the same inputs as SearchDeliveries, but its dates are nullable and it returns a
		/// typed list of Delivery models instead of a DataSet.
		/// </summary>
		public List<Cyritia.Main.Model.Order.Delivery> SearchOrderDataStructure(System.Int32 OFF_Id, DeliverySearchModes SearchMode, System.String KeyWord, System.DateTime? DateFrom, System.DateTime? DateTo, System.Boolean DisplayTrashed, System.Int32 REG_Id)  {
			return _callerBase.RestCall<List<Cyritia.Main.Model.Order.Delivery>>("/OrdersSearch/SearchOrderDataStructure/", new SearchSearchOrderDataStructureParameter { OFF_Id = OFF_Id, SearchMode = SearchMode, KeyWord = KeyWord, DateFrom = DateFrom, DateTo = DateTo, DisplayTrashed = DisplayTrashed, REG_Id = REG_Id }, null);
		}

		/// <summary>
		/// Here DateFrom and DateTo are not nullable, so a caller must always supply both bounds.
		/// </summary>
		public System.Data.DataSet SearchDeliveries(System.Int32 OFF_Id, DeliverySearchModes SearchMode, System.String KeyWord, System.DateTime DateFrom, System.DateTime DateTo, System.Boolean DisplayTrashed, System.Int32 REG_Id)  {
			return _callerBase.RestCall<System.Data.DataSet>("/OrdersSearch/SearchDeliveries/", new SearchSearchDeliveriesParameter { OFF_Id = OFF_Id, SearchMode = SearchMode, KeyWord = KeyWord, DateFrom = DateFrom, DateTo = DateTo, DisplayTrashed = DisplayTrashed, REG_Id = REG_Id }, null);
		}

		/// <summary>
		/// Takes no search mode or REG_Id, only a keyword and the trash flag.
		/// </summary>
		public System.Data.DataSet SearchCustomerStatisticalGroup(System.Int32 OFF_Id, System.String KeyWord, System.Boolean DisplayTrashed)  {
			return _callerBase.RestCall<System.Data.DataSet>("/OrdersSearch/SearchCustomerStatisticalGroup/", new SearchSearchCustomerStatisticalGroupParameter { OFF_Id = OFF_Id, KeyWord = KeyWord, DisplayTrashed = DisplayTrashed }, null);
		}

    }
}
