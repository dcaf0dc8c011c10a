/*
 * Proxies raw SQL execution, office default lookup and bulk insert. Unlike the other proxies, its
 * server object is built around a separately created DatabaseAccess. On the local path the three
 * RunSql methods also pass the inherited Transaction. On the remote path each method sends only
 * its own arguments in a Cyritia.Main.Api.Model.Parameters.XmlImport…Parameter to /XmlImport/ plus
 * the method name.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;
using Cyritia.Main.Server;
using Cyritia.Main.ServerProxy.Interfaces;
using Cyritia.Main.Api.Model.Parameters;
using NodaTime;

namespace Cyritia.Main.ServerProxy
{
    public class XmlImport : CallerBase, IXmlImport
    {
        /// <summary>
        /// The cast throws InvalidCastException if UntypedServerReference holds anything other than
        /// Server.XmlImport.
        /// </summary>
        private Cyritia.Main.Server.XmlImport ServerReference { get => (Cyritia.Main.Server.XmlImport)UntypedServerReference; }

        /// <summary>
        /// Declared to return object rather than DatabaseAccess. The server XmlImport is given a
        /// new DatabaseAccess built from ConnectionSettings and CyritiaLogger instead of receiving
        /// those settings itself.
        /// </summary>
        public override object CreateServerReferenceInstance()
        {
            return new Server.XmlImport(new DatabaseAccess(ConnectionSettings, CyritiaLogger));
        }

        public DataSet RunSqlDataset(string sql)
        {
            if (LocalCall)
            {
                // The local call passes the inherited Transaction along with the SQL. The remote
                // parameter carries only sql, so Transaction is not part of the request.
                return ServerReference.RunSqlDataset(sql, Transaction);
            }
            else
            {
                var parameter = new Cyritia.Main.Api.Model.Parameters.XmlImportRunSqlDatasetParameter
                {
                    sql = sql,
                };
                return RestCall<DataSet>("/XmlImport/RunSqlDataset/", parameter);
            }
        }

        /// <summary>
        /// Returns object. On the remote path, the runtime type of the value depends on how
        /// RestCall deserializes into object.
        /// </summary>
        public object RunSqlScalar(string sql)
        {
            if (LocalCall)
            {
                return ServerReference.RunSqlScalar(sql, Transaction);
            }
            else
            {
                var parameter = new Cyritia.Main.Api.Model.Parameters.XmlImportRunSqlScalarParameter
                {
                    sql = sql,
                };
                return RestCall<object>("/XmlImport/RunSqlScalar/", parameter);
            }
        }

        /// <summary>
        /// The local call also passes Transaction. The remote request sends only sql and returns
        /// the server's bool.
        /// </summary>
        public bool RunSqlNoResult(string sql)
        {
            if (LocalCall)
            {
                return ServerReference.RunSqlNoResult(sql, Transaction);
            }
            else
            {
                var parameter = new Cyritia.Main.Api.Model.Parameters.XmlImportRunSqlNoResultParameter
                {
                    sql = sql,
                };
                return RestCall<bool>("/XmlImport/RunSqlNoResult/", parameter);
            }
        }

        /// <summary>
        /// Returns the server's string for the named column of OFF_Id. columnName is forwarded as
        /// given.
        /// </summary>
        public string GetOfficeDefault(int OFF_Id, string columnName)
        {
            if (LocalCall)
            {
                return ServerReference.GetOfficeDefault(OFF_Id, columnName);
            }
            else
            {
                var parameter = new Cyritia.Main.Api.Model.Parameters.XmlImportGetOfficeDefaultParameter
                {
                    OFF_Id = OFF_Id,
                    columnName = columnName,
                };
                return RestCall<string>("/XmlImport/GetOfficeDefault/", parameter);
            }
        }

        /// <summary>
        /// Unlike the RunSql methods, the local call passes no Transaction. Only path and table are
        /// forwarded, and the bool comes back unchanged.
        /// </summary>
        public bool BulkInsert(string path, string table)
        {
            if (LocalCall)
            {
                return ServerReference.BulkInsert(path, table);
            }
            else
            {
                var parameter = new Cyritia.Main.Api.Model.Parameters.XmlImportBulkInsertParameter
                {
                    path = path,
                    table = table,
                };
                return RestCall<bool>("/XmlImport/BulkInsert/", parameter);
            }
        }
    }
}
