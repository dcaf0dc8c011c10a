/*
 * Proxies three lookups for transferred packages, each returning the DataSet from the injected
 * caller's RestCall. They are a list filtered by hub, DEL_Id and dates, the hubs, and default
 * delivery values for OFF_Id.
 */
using System.Data;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Orders;
using Cyritia.Main.Model;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Server.Interfaces.Orders;

namespace Cyritia.Main.ServerProxy.Orders
{



    public class TransferPackages  : ITransferPackages
    {
		private readonly ICallerBase _callerBase;

        public TransferPackages(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

		/// <summary>
		/// DEL_Id is a string here, not an Int32 as in the trash proxy. It is forwarded as given,
		/// with a DateTime range whose bounds cannot be null.
		/// </summary>
		public System.Data.DataSet GetAll(System.Int32 OFF_Id, System.Int32 HUB_Id, System.String DEL_Id, System.DateTime DateFrom, System.DateTime DateTo)  {
			return _callerBase.RestCall<System.Data.DataSet>("/OrdersTransferPackages/GetAll/", new TransferPackagesGetAllParameter { OFF_Id = OFF_Id, HUB_Id = HUB_Id, DEL_Id = DEL_Id, DateFrom = DateFrom, DateTo = DateTo }, null);
		}

		public System.Data.DataSet GetHubs(System.Int32 OFF_Id)  {
			return _callerBase.RestCall<System.Data.DataSet>("/OrdersTransferPackages/GetHubs/", new TransferPackagesGetHubsParameter { OFF_Id = OFF_Id }, null);
		}

		public System.Data.DataSet GetDefaultDeliveryValues(System.Int32 OFF_Id)  {
			return _callerBase.RestCall<System.Data.DataSet>("/OrdersTransferPackages/GetDefaultDeliveryValues/", new TransferPackagesGetDefaultDeliveryValuesParameter { OFF_Id = OFF_Id }, null);
		}

    }
}
