/*
 * Forwards one search, filtered by several ids, mode, text, a date range, TimeLeft and
 * ShipmentIds, to the injected caller's RestCall under the route "/OrdersPod/Search/", and returns
 * the DataSet that call gives back.
 */
using System.Data;
using Cyritia.Main.Api.Model.Parameters.Orders;
using Cyritia.Main.Server.Interfaces.Orders;

namespace Cyritia.Main.ServerProxy.Orders
{
    public class Pod : IPod
    {
        private readonly ICallerBase _callerBase;

        public Pod(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public System.Data.DataSet Search(System.Int32 OFF_Id, System.String Mode, System.Int32 EMP_Id, System.Int32 VHC_Id, System.Int32 SCO_Id, System.Int32 SUP_Id, System.String SearchString, System.DateTime DateFrom, System.DateTime DateTo, System.Int32 TimeLeft, System.String ShipmentIds)
        {
            // All eleven arguments are copied one-to-one into PodSearchParameter. None is checked
            // or defaulted here, and the third RestCall argument is always null.
            return _callerBase.RestCall<System.Data.DataSet>("/OrdersPod/Search/", 
                new PodSearchParameter { OFF_Id = OFF_Id, Mode = Mode, EMP_Id = EMP_Id, VHC_Id = VHC_Id, SCO_Id = SCO_Id, SUP_Id = SUP_Id, SearchString = SearchString, DateFrom = DateFrom, DateTo = DateTo, TimeLeft = TimeLeft, ShipmentIds = ShipmentIds }, 
                null);
        }
    }
}
