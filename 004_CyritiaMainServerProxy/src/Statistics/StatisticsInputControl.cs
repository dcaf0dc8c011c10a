/*
 * Passes a procedure name, OFF_Id and a list of SimpleSqlParameters to the GetData route through
 * ICallerBase.RestCall and returns the DataSet unchanged.
 */
using Cyritia.Main.ServerProxy.Statistics;
using System.Collections.Generic;
using Cyritia.Main.Model.StatisticsApi;
using Cyritia.Main.Server.Interfaces.Statistics;
using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Statistics
{
    public class StatisticsInputControl : IStatisticsInputControl
    {
        private readonly ICallerBase _callerBase;

        public StatisticsInputControl(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

#region methods
			/// <summary>
			/// Procedure comes before OFF_Id here, the reverse of StatisticsQuery.ExecuteQuery. The
			/// parameter list is forwarded as given, null or empty included.
			/// </summary>
			public DataSet GetData(string Procedure, int OFF_Id, List<SimpleSqlParameters> simpleParameters)
			{
				return _callerBase.RestCall<DataSet>("/StatisticsStatisticsInputControl/GetData/", new Cyritia.Main.Api.Model.Parameters.Statistics.StatisticsInputControlGetDataParameter(){Procedure = Procedure, OFF_Id = OFF_Id, simpleParameters = simpleParameters});
			}
#endregion

    }
}
