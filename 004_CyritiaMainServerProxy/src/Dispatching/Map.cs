/*
 * Fetches history DataSets for one employee or one vehicle through the injected ICallerBase. The
 * two methods differ only in the subject id and the route they use, and each also sends USR_Id and
 * a date range.
 */
#region Using Directives
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.ServerProxy.Interfaces;
using System;
using System.Data;
#endregion
namespace Cyritia.Main.ServerProxy.Dispatching
{
    public class Map : IMap
    {
        private readonly ICallerBase _callerBase;

        public Map(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// dateFrom and dateTo are forwarded as given. Nothing here checks that dateFrom comes
        /// before dateTo, so a reversed range is sent unchanged, and the same holds for
        /// GetVehicleHistory.
        /// </summary>
        public DataSet GetEmployeeHistory(int OFF_Id, int EMP_Id, int USR_Id, DateTime dateFrom, DateTime dateTo)
        {
            return _callerBase.RestCall<DataSet>("/DispatchingMap/GetEmployeeHistory/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.MapGetEmployeeHistoryParameter
                {
                    OFF_Id = OFF_Id, EMP_Id = EMP_Id, USR_Id = USR_Id, dateFrom = dateFrom, dateTo = dateTo
                });
        }

        public DataSet GetVehicleHistory(int OFF_Id, int VHC_Id, int USR_Id, DateTime dateFrom, DateTime dateTo)
        {
            return _callerBase.RestCall<DataSet>("/DispatchingMap/GetVehicleHistory/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.MapGetVehicleHistoryParameter
                {
                    OFF_Id = OFF_Id, VHC_Id = VHC_Id, USR_Id = USR_Id, dateFrom = dateFrom, dateTo = dateTo
                });
        }
    }
}
