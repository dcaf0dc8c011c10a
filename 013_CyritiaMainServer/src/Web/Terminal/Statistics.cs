/*
 * Produces terminal hub statistics: handled weight over a date range and region, and package lists
 * by scanning direction. Each method runs one stored procedure through the injected database
 * access object, passing an ExecuteSettings with ReadOnly set and alternating parameter names and
 * values. All three public methods carry the same MethodAccess attribute.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Web.Terminal;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Web.Terminal;

namespace Cyritia.Main.Server.Web.Terminal
{
    public class Statistics : IStatistics, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess
        {
            get { return _databaseAccess; }
        }
        
        public Statistics(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(Tables.AOB_AccessObject.Shipment)]
        public DataSet GetHandledWeight(int OFF_Id, int HUB_Id, DateTime dateFrom, DateTime dateTo, int REG_Id)
        {
            // The C# parameters dateFrom and dateTo are sent under the names DateFrom and DateTo,
            // matching the other shipment queries; REG_Id comes last.
            return _databaseAccess.ExecuteDataSet(new ExecuteSettings { ReadOnly = true }, "k2_ineth_stat_get_handled_weight",
                "OFF_Id", OFF_Id,
                "HUB_Id", HUB_Id,
                "DateFrom", dateFrom,
                "DateTo", dateTo,
                "REG_Id", REG_Id);
        }

        [MethodAccess(Tables.AOB_AccessObject.Shipment)]
        public DataSet GetPackagesNeverScanned(int OFF_Id, int HUB_Id, Cyritia.Main.Model.Web.Terminal.Statistics.ScanningDirection direction)
        {
            // The direction enum is cast to int, so the procedure receives its numeric value under
            // the parameter name direction.
            return _databaseAccess.ExecuteDataSet(new ExecuteSettings { ReadOnly = true }, "k2_ineth_stat_get_packages_never_scanned",
                "OFF_Id", OFF_Id,
                "HUB_Id", HUB_Id,
                "direction", (int)direction);
        }

        [MethodAccess(Tables.AOB_AccessObject.Shipment)]
        public DataSet GetNeededPackages(int OFF_Id, int HUB_Id, Cyritia.Main.Model.Web.Terminal.Statistics.ScanningDirection direction)
        {
            return _databaseAccess.ExecuteDataSet(new ExecuteSettings { ReadOnly = true }, "k2_ineth_stat_get_needed_packages",
                "OFF_Id", OFF_Id,
                "HUB_Id", HUB_Id,
                "direction", direction);
        }
    }
}
