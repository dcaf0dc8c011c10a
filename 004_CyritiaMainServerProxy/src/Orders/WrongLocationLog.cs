/*
 * Forwards wrong-location log work to the injected caller: a filtered list, switching one entry's
 * active flag, and the employee and hub lists. Each method copies its arguments into a parameter
 * object and calls RestCall on a literal "/OrdersWrongLocationLog/<method>/" route.
 */
using System.Data;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Api.Model.Parameters.Orders;

namespace Cyritia.Main.ServerProxy.Orders
{



    public class WrongLocationLog : IWrongLocationLog
    {
		private readonly ICallerBase _callerBase;

        public WrongLocationLog(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

		/// <summary>
		/// The main and sub search-mode types are written with their full path because this class
		/// has the same simple name, WrongLocationLog. Showinactive and the filters are forwarded
		/// unchecked.
		/// </summary>
		public System.Data.DataSet GetAll(System.Int32 OFF_Id, Cyritia.Main.Model.Orders.WrongLocationLog.MainSearchMode MainMode, Cyritia.Main.Model.Orders.WrongLocationLog.SubSearchMode SubMode, System.Int32 EMP_Id, System.Int32 HUB_Id, System.String SearchString, System.DateTime DateFrom, System.DateTime DateTo, System.Boolean Showinactive)  {
			return _callerBase.RestCall<System.Data.DataSet>("/OrdersWrongLocationLog/GetAll/", new WrongLocationLogGetAllParameter { OFF_Id = OFF_Id, MainMode = MainMode, SubMode = SubMode, EMP_Id = EMP_Id, HUB_Id = HUB_Id, SearchString = SearchString, DateFrom = DateFrom, DateTo = DateTo, Showinactive = Showinactive }, null);
		}

		/// <summary>
		/// The single WLL_Active value is forwarded for either direction, and the Boolean result
		/// comes straight from the call.
		/// </summary>
		public System.Boolean SetStatus(System.Int32 OFF_Id, System.Int32 WLL_Id, System.Boolean WLL_Active)  {
			return _callerBase.RestCall<System.Boolean>("/OrdersWrongLocationLog/SetStatus/", new WrongLocationLogSetStatusParameter { OFF_Id = OFF_Id, WLL_Id = WLL_Id, WLL_Active = WLL_Active }, null);
		}

		/// <summary>
		/// Both list calls take only OFF_Id and return the call's DataSet untouched.
		/// </summary>
		public System.Data.DataSet GetEmployees(System.Int32 OFF_Id)  {
			return _callerBase.RestCall<System.Data.DataSet>("/OrdersWrongLocationLog/GetEmployees/", new WrongLocationLogGetEmployeesParameter { OFF_Id = OFF_Id }, null);
		}

		public System.Data.DataSet GetHubs(System.Int32 OFF_Id)  {
			return _callerBase.RestCall<System.Data.DataSet>("/OrdersWrongLocationLog/GetHubs/", new WrongLocationLogGetHubsParameter { OFF_Id = OFF_Id }, null);
		}

    }
}
