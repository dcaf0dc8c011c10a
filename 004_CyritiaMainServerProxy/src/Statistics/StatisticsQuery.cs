/*
 * Sends OFF_Id, a procedure name and its SimpleSqlParameters list to the ExecuteQuery route
 * through ICallerBase.RestCall and returns the resulting DataSet as is.
 */
using Cyritia.Main.ServerProxy.Statistics;
using System.Collections.Generic;
using Cyritia.Main.Model.StatisticsApi;
using Cyritia.Main.Server.Interfaces.Statistics;
using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Statistics
{
    public class StatisticsQuery : IStatisticsQuery
    {
        private readonly ICallerBase _callerBase;

        public StatisticsQuery(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

#region methods
			/// <summary>
			/// Takes OFF_Id first, unlike StatisticsInputControl.GetData. Nothing here checks that
			/// Procedure is non-empty or that the list is non-null.
			/// </summary>
			public DataSet ExecuteQuery(int OFF_Id, string Procedure, List<SimpleSqlParameters> simpleParameters)
			{
				return _callerBase.RestCall<DataSet>("/StatisticsStatisticsQuery/ExecuteQuery/", new Cyritia.Main.Api.Model.Parameters.Statistics.StatisticsQueryExecuteQueryParameter(){OFF_Id = OFF_Id, Procedure = Procedure, simpleParameters = simpleParameters});
			}
#endregion

    }
}
