/*
 * Forwards three statistics reads through the injected ICallerBase.RestCall. Each method wraps the
 * given ids in its own parameter object and returns the typed result unchanged, with no validation
 * or caching.
 */
using Cyritia.Main.ServerProxy.Statistics;
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Statistics;
using System.Data;

namespace Cyritia.Main.ServerProxy.Statistics
{
    public class Statistic : IStatistic
    {
        private readonly ICallerBase _callerBase;

        public Statistic(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

#region methods
			/// <summary>
			/// Needs both OFF_Id and STA_Id; neither is checked before sending, so zero or unknown
			/// ids go out as given.
			/// </summary>
			public DataSet GetSingle(int OFF_Id, int STA_Id)
			{
				return _callerBase.RestCall<DataSet>("/StatisticsStatistic/GetSingle/", new Cyritia.Main.Api.Model.Parameters.Statistics.StatisticGetSingleParameter(){OFF_Id = OFF_Id, STA_Id = STA_Id});
			}
			public DataSet GetStatisticsTree(int OFF_Id)
			{
				return _callerBase.RestCall<DataSet>("/StatisticsStatistic/GetStatisticsTree/", new Cyritia.Main.Api.Model.Parameters.Statistics.StatisticGetStatisticsTreeParameter(){OFF_Id = OFF_Id});
			}
			/// <summary>
			/// The only method in this class whose result is a list of
			/// LiveStatisticsOrderEntryDataRow instead of a DataSet.
			/// </summary>
			public List<LiveStatisticsOrderEntryDataRow> GetLiveStatistics2(int OFF_Id)
			{
				return _callerBase.RestCall<List<LiveStatisticsOrderEntryDataRow>>("/StatisticsStatistic/GetLiveStatistics2/", new Cyritia.Main.Api.Model.Parameters.Statistics.StatisticGetLiveStatistics2Parameter(){OFF_Id = OFF_Id});
			}
#endregion

    }
}
