/*
 * Reads the update server and download folder strings from a DataRow. A DBNull in either column
 * throws on the direct cast.
 */
using System.Data;

namespace Cyritia.Main.Model
{
    public class SimpleSystemUpdateData : ModelBase
    {
        public string SYS_UpdateServer { get; set; }
        public string SYS_UpdateDownloadFolder { get; set; }

        public void Load(DataRow dr)
        {
            SYS_UpdateServer = (string)dr["SYS_UpdateServer"];
            SYS_UpdateDownloadFolder = (string)dr["SYS_UpdateDownloadFolder"];
        }
    }
}
