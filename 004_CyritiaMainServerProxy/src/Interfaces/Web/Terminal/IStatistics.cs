/*
 * Terminal statistics: handled weight for a hub over a date range, filtered by REG id, and
 * packages never scanned in a ScanningDirection brought in by the static import.
 */
using System;
using System.Data;
using static Cyritia.Main.Model.Web.Terminal.Statistics;

namespace Cyritia.Main.ServerProxy.Interfaces.Web.Terminal
{
    public interface IStatistics
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataSet GetHandledWeight(int OFF_Id, int HUB_Id, DateTime dateFrom, DateTime dateTo, int REG_Id);
        DataSet GetPackagesNeverScanned(int OFF_Id, int HUB_Id, ScanningDirection direction);
    }
}
