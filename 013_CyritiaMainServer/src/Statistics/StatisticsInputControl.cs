/*
 * Runs a named stored procedure for statistics reads and returns its DataSet, turning typed
 * parameter descriptions into a flat name/value array for the database access layer. The office id
 * is always sent first, followed by each supplied parameter as a name without "@" and its value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;


using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Statistics;
using Microsoft.Data.SqlClient;
using System.Data.Common;

namespace Cyritia.Main.Server.Statistics
{
    public class StatisticsInputControl : IStatisticsInputControl, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess => _databaseAccess;

		public StatisticsInputControl(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.STATISTICSGENERATED, ACL_AccessLevel.Read)]
        public DataSet GetData(string Procedure, int OFF_Id, List<SimpleSqlParameters> simpleParameters)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();
            // A null list is allowed; then only the OFF_Id pair is sent.
            if (simpleParameters != null)
            {
                foreach (SimpleSqlParameters simpleSqlParameter in simpleParameters)
                {
                    SqlParameter Parameter = new SqlParameter(simpleSqlParameter.ParameterName, simpleSqlParameter.DbType);
                    // DateTime parameters supplied as strings are parsed with DateTime.Parse,
                    // which uses the current culture and throws on unparseable text.
                    Parameter.Value = Parameter.DbType == DbType.DateTime && simpleSqlParameter.Value is string date ? DateTime.Parse(date) : simpleSqlParameter.Value;
                    parameters.Add(Parameter);
                }
            }

            var sqlParameters = parameters.ToArray();
            object[] dbParameters;
            if (sqlParameters != null)
            {
                // Two slots per parameter plus two for OFF_Id, so three parameters give eight
                // slots.
                dbParameters = new object[sqlParameters.Length * 2 + 2];
            }
            else
            {
                dbParameters = new object[2];
            }

            dbParameters[0] = "OFF_Id";
            dbParameters[1] = OFF_Id;

            if (sqlParameters != null)
            {
                for (int i = 0; i < sqlParameters.Length; i++)
                {
                    // Pair i starts at index (i + 1) * 2, so the first supplied parameter fills
                    // slots 2 and 3.
                    dbParameters[(i + 1) * 2] = sqlParameters[i].ParameterName.Replace("@", "");
                    dbParameters[(i + 1) * 2 + 1] = sqlParameters[i].Value;
                }
            }

            return _databaseAccess.ExecuteDataSet(Procedure, dbParameters);
        }      
    }
}
