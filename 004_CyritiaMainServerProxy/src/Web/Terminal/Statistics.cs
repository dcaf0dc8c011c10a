/*
 * Fetches statistics for a HUB_Id as DataSets through the injected caller, with one route under
 * /WebTerminalStatistics/ per method. The ScanningDirection enum comes in through the static using
 * of Cyritia.Main.Model.Web.Terminal.Statistics, so the two package methods can name it without
 * qualification.
 */
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Web.Terminal;
using Cyritia.Main.Api.Model.Parameters.Web.Terminal;
using System.Data;
using static Cyritia.Main.Model.Web.Terminal.Statistics;

namespace Cyritia.Main.ServerProxy.Web.Terminal
{
    public class Statistics : IStatistics
    {
        private readonly ICallerBase _callerBase;

        public Statistics(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// dateFrom, dateTo and REG_Id go into the parameter object unchanged, and no range check
        /// happens here.
        /// </summary>
        public System.Data.DataSet GetHandledWeight(int OFF_Id, int HUB_Id, System.DateTime dateFrom, System.DateTime dateTo, int REG_Id)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebTerminalStatistics/GetHandledWeight/", new StatisticsGetHandledWeightParameter() { OFF_Id = OFF_Id, HUB_Id = HUB_Id, dateFrom = dateFrom, dateTo = dateTo, REG_Id = REG_Id });
        }

        /// <summary>
        /// The direction value is sent as given. GetNeededPackages takes the same three arguments
        /// and differs only in route.
        /// </summary>
        public System.Data.DataSet GetPackagesNeverScanned(int OFF_Id, int HUB_Id, ScanningDirection direction)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebTerminalStatistics/GetPackagesNeverScanned/", new StatisticsGetPackagesNeverScannedParameter() { OFF_Id = OFF_Id, HUB_Id = HUB_Id, direction = direction });
        }

        public System.Data.DataSet GetNeededPackages(int OFF_Id, int HUB_Id, ScanningDirection direction)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebTerminalStatistics/GetNeededPackages/", new StatisticsGetNeededPackagesParameter() { OFF_Id = OFF_Id, HUB_Id = HUB_Id, direction = direction });
        }
    }
}
