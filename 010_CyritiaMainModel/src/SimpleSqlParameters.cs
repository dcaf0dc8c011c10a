/*
 * Describes one SQL parameter as a name, a SqlDbType and a value, in a plain holder that does not
 * derive from ModelBase.
 */
using System.Data;

namespace Cyritia.Main.Model
{
    public class SimpleSqlParameters
    {
        public string ParameterName { get; set; }
        public SqlDbType DbType { get; set; }
        public object Value { get; set; }

        public SimpleSqlParameters() { }

        /// <summary>
        /// This overload leaves Value null until it is assigned.
        /// </summary>
        public SimpleSqlParameters(string parameterName, SqlDbType dbType)
        {
            ParameterName = parameterName;
            DbType = dbType;
        }

        public SimpleSqlParameters(string parameterName, SqlDbType dbType, object value)
        {
            ParameterName = parameterName;
            DbType = dbType;
            Value = value;
        }
    }
}
