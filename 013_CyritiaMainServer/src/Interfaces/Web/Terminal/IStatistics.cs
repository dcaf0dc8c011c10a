using System.Data;
using static Cyritia.Main.Model.Web.Terminal.Statistics;

namespace Cyritia.Main.Server.Interfaces.Web.Terminal
{
    public interface IStatistics : ISoaService
    {
        /// <summary>
        /// REG_Id is passed alongside the hub and date range.
        /// </summary>
        DataSet GetHandledWeight(int OFF_Id, int HUB_Id, DateTime dateFrom, DateTime dateTo, int REG_Id);

        /// <summary>
        /// ScanningDirection selects which direction is considered.
        /// </summary>
        DataSet GetPackagesNeverScanned(int OFF_Id, int HUB_Id, ScanningDirection direction);

        //returns the packages which are needed to go to hub now due to scanning direction and the status of the packages.
        DataSet GetNeededPackages(int OFF_Id, int HUB_Id, ScanningDirection direction);
    }
}
