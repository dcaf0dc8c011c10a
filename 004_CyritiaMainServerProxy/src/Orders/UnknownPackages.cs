/*
 * Proxies lookups of unknown packages through the injected caller's RestCall. They are one entry
 * by UPS_Id, a list filtered by hub, package id and dates, and the hub list, each returned as a
 * DataSet.
 */
using System.Data;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Orders;
using Cyritia.Main.Model;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Server.Interfaces.Orders;

namespace Cyritia.Main.ServerProxy.Orders
{



    public class UnknownPackages  : IUnknownPackages
    {
		private readonly ICallerBase _callerBase;

        public UnknownPackages(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

		public System.Data.DataSet GetSingle(System.Int32 OFF_Id, System.Int32 UPS_Id)  {
			return _callerBase.RestCall<System.Data.DataSet>("/OrdersUnknownPackages/GetSingle/", new UnknownPackagesGetSingleParameter { OFF_Id = OFF_Id, UPS_Id = UPS_Id }, null);
		}

		/// <summary>
		/// UPS_PackageId is a string, and the date range has no nullable bounds. All five arguments
		/// reach the parameter unchanged.
		/// </summary>
		public System.Data.DataSet GetAll(System.Int32 OFF_Id, System.Int32 HUB_Id, System.String UPS_PackageId, System.DateTime DateFrom, System.DateTime DateTo)  {
			return _callerBase.RestCall<System.Data.DataSet>("/OrdersUnknownPackages/GetAll/", new UnknownPackagesGetAllParameter { OFF_Id = OFF_Id, HUB_Id = HUB_Id, UPS_PackageId = UPS_PackageId, DateFrom = DateFrom, DateTo = DateTo }, null);
		}

		/// <summary>
		/// Has the same shape as the hub lookup in the transfer-package proxy, but uses its own
		/// route and parameter type.
		/// </summary>
		public System.Data.DataSet GetHubs(System.Int32 OFF_Id)  {
			return _callerBase.RestCall<System.Data.DataSet>("/OrdersUnknownPackages/GetHubs/", new UnknownPackagesGetHubsParameter { OFF_Id = OFF_Id }, null);
		}

    }
}
