/*
 * Carries one installation's message server, proxy, file retriever, port and pooling settings,
 * plus its default office and terminology ids, copied column by column from a DataRow in Load. The
 * string properties start as empty strings, so an instance that was never loaded has no null
 * strings until something sets them.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model
{
    public class SimpleBinaryProgramInstallationData : ModelBase
    {
        public int BPI_Id { get; set; }
        public int BPI_OFF_Id_Default { get; set; }
        public int BPI_DTT_Id_Default { get; set; }
        public string BPI_FileRetriever { get; set; } = string.Empty;
        public string BPI_FileRetrieverPort { get; set; } = string.Empty;
        public string BPI_MessageServer { get; set; } = string.Empty;
        public string BPI_MessageServerPort { get; set; } = string.Empty;
        public string BPI_MessageProxy { get; set; } = string.Empty;
        public bool? BPI_ConnectionPool { get; set; }

        public void Load(DataRow dr)
        {
            // BPI_Id and the five string columns are cast directly and throw on DBNull. Only the
            // two default ids and the pooling flag go through Util helpers, and the pooling flag
            // stays nullable.
            BPI_Id = (int)dr["BPI_Id"];
            BPI_OFF_Id_Default = Util.CheckForNullInteger(dr["BPI_OFF_Id_Default"]);
            BPI_DTT_Id_Default = Util.CheckForNullInteger(dr["BPI_DTT_Id_Default"]);
            BPI_MessageServer = (string)dr["BPI_MessageServer"];
            BPI_MessageServerPort = (string)dr["BPI_MessageServerPort"];
            BPI_MessageProxy = (string)dr["BPI_MessageProxy"];
            BPI_FileRetriever = (string)dr["BPI_FileRetriever"];
            BPI_FileRetrieverPort = (string)dr["BPI_FileRetrieverPort"];
            BPI_ConnectionPool = Util.CheckForNullableBool(dr["BPI_ConnectionPool"]);
        }
    }
}
