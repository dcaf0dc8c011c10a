/*
 * Runs a named statistics procedure with caller-supplied parameters, flattening them into the
 * alternating name and value array that ExecuteDataSet takes, with OFF_Id always placed first. The
 * query runs read-only with a 600-second timeout.
 */
using Microsoft.Data.SqlClient;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Statistics;
using System.Data;
using System.Data.Common;

namespace Cyritia.Main.Server.Statistics
{
    public class StatisticsQuery : IStatisticsQuery, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public StatisticsQuery(IDatabaseAccess databaseAccess)
        {
            this._databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.StatisticsQuery)]
        public DataSet ExecuteQuery(int OFF_Id, string Procedure, List<SimpleSqlParameters> simpleParameters)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();
            if (simpleParameters != null)
            {
                foreach (SimpleSqlParameters simplesqlParameter in simpleParameters)
                {
                    SimpleSqlParameters Param = simplesqlParameter;
                    // Each simple parameter becomes a SqlParameter so its DbType can be checked;
                    // DateTime values are turned to text and parsed with DateTime.Parse under the
                    // current culture, and other values pass through unchanged.
                    SqlParameter TempPara = new SqlParameter(Param.ParameterName, Param.DbType);
                    if (TempPara.DbType == DbType.DateTime)
                    {
                        TempPara.Value = DateTime.Parse(Param.Value.ToString());
                    }
                    else
                    {
                        TempPara.Value = Param.Value;
                    }
                    parameters.Add(TempPara);
                }
            }

            SqlParameter[] parametersArr = parameters.ToArray();
            object[] paras;
            if (parametersArr != null)
            {
                // Two slots per parameter plus two for OFF_Id. Example: parameters @From and @To
                // give 6 slots: OFF_Id, its value, From, its value, To, its value.
                paras = new object[(parametersArr.Length * 2) + 2];
            }
            else
            {
                paras = new object[2];
            }
            paras[0] = "OFF_Id";
            paras[1] = OFF_Id;
            if (parametersArr != null)
            {

                for (int i = 0; i < parametersArr.Length; i++)
                {
                    // Pair i starts at slot (i+1)*2, after the OFF_Id pair; Replace removes every
                    // @ in the name, not only the leading one.
                    paras[((i + 1) * 2)] = parametersArr[i].ParameterName.Replace("@", "");
                    paras[((i + 1) * 2) + 1] = parametersArr[i].Value;
                }
            }
            return _databaseAccess.ExecuteDataSet(new ExecuteSettings { TimeoutSeconds = 600, ReadOnly=true }, Procedure, paras);
        }
    }
}
