/*
 * Declares the transaction trio and four OFF_Id-based statistics reads, three returning DataSet
 * and one returning a typed list.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Statistics
{
    public interface IStatistic
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        
        DataSet GetSingle(int OFF_Id, int STA_Id);
        DataSet GetStatisticsTree(int OFF_Id);
        /// <summary>
        /// GetLiveStatistics returns an untyped DataSet, while GetLiveStatistics2 takes the same
        /// OFF_Id and returns a List of LiveStatisticsOrderEntryDataRow.
        /// </summary>
        DataSet GetLiveStatistics(int OFF_Id);
        List<LiveStatisticsOrderEntryDataRow> GetLiveStatistics2(int OFF_Id);
    }
}
