/*
 * Declares per-OFF_Id statistics lookups: a single statistic by STA_Id, the statistics tree, and
 * typed live-statistics rows.
 */
using Cyritia.Main.Model;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Statistics
{
    public interface IStatistic : ISoaService
    {
        DataSet GetSingle(int OFF_Id, int STA_Id);
        DataSet GetStatisticsTree(int OFF_Id);

        List<LiveStatisticsOrderEntryDataRow> GetLiveStatistics2(int OFF_Id);
    }
}
