/*
 * Thin wrappers over three stored procedures for generated and live statistics. Each method passes
 * OFF_Id, and STA_Id where given, as name/value pairs to the injected IDatabaseAccess and returns
 * that call's result without changes.
 */
using System.Collections.Generic;
using System.Data;

using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Server.Interfaces.Statistics;

namespace Cyritia.Main.Server.Statistics
{
    public class Statistic : IStatistic, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public Statistic(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }
        #region Get

        // Return one statistic
        [MethodAccess(AOB_AccessObject.STATISTICSGENERATED, ACL_AccessLevel.Read)]
        public DataSet GetSingle(int OFF_Id, int STA_Id)
        {
            // Returns the raw DataSet. The procedure decides which tables and rows come back for
            // the two ids.
            return _databaseAccess.ExecuteDataSet("k2_sta_get_single", new object[]
            {
                "OFF_Id", OFF_Id,
                "STA_Id", STA_Id
            });
        }

        [MethodAccess(AOB_AccessObject.STATISTICSGENERATED, ACL_AccessLevel.Read)]
        public DataSet GetStatisticsTree(int OFF_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_sta_get_statistics_tree", new object[]
            {
                "OFF_Id", OFF_Id,
            });
        }

        /// <summary>
        /// Guarded by a different access object than the two methods above, so read rights to
        /// generated statistics do not grant this call.
        /// </summary>
        [MethodAccess(AOB_AccessObject.LIVESTATISTICSORDERENTRY, ACL_AccessLevel.Read)]
        public List<LiveStatisticsOrderEntryDataRow> GetLiveStatistics2(int OFF_Id)
        {
            // ExecuteModels returns a typed list of LiveStatisticsOrderEntryDataRow instead of a
            // DataSet.
            return _databaseAccess.ExecuteModels<LiveStatisticsOrderEntryDataRow>("k2_lst_get_inputting_performance", new object[]
            {
                "OFF_Id", OFF_Id,
            });
        }




        #endregion
    }
}
