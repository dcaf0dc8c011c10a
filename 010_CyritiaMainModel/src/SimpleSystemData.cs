/*
 * Holds system-wide message server, proxy, file retriever and version strings read from one
 * DataRow. These mirror the connection strings of SimpleBinaryProgramInstallationData.
 */
using System.Data;

namespace Cyritia.Main.Model
{
    public class SimpleSystemData : ModelBase
    {
        public string SYS_MessageServer { get; set; }
        public string SYS_MessageServerPort { get; set; }
        public string SYS_MessageProxy { get; set; }
        public string SYS_FileRetriever { get; set; }
        public string SYS_FileRetrieverPort { get; set; }
        public string SYS_Version { get; set; }

        public void Load(DataRow dr)
        {
            // Every column is cast straight to string, so a DBNull in any of them throws
            // InvalidCastException.
            SYS_MessageServer = (string)dr["SYS_MessageServer"];
            SYS_MessageServerPort = (string)dr["SYS_MessageServerPort"];
            SYS_MessageProxy = (string)dr["SYS_MessageProxy"];
            SYS_FileRetriever = (string)dr["SYS_FileRetriever"];
            SYS_FileRetrieverPort = (string)dr["SYS_FileRetrieverPort"];
            SYS_Version = (string)dr["SYS_Version"];
        }
    }
}
