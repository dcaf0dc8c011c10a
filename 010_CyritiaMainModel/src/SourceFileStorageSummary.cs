/*
 * Reads a file count for one office and one pair of FTT and FST ids, and stores the office in
 * ModelBase's OFF_Id.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model
{
    public class SourceFileStorageSummary : ModelBase
    {
        public int FTT_Id { get; set; }
        public int FST_Id { get; set; }
        public int FileCount { get; set; }

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            FTT_Id = Util.CheckForNullInteger(dr["FTT_Id"]);
            FST_Id = Util.CheckForNullInteger(dr["FST_Id"]);
            // A direct cast, so FileCount must come back as a non-null int.
            FileCount = (int)dr["FileCount"];
        }
    }
}
