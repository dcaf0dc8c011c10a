/*
 * Links an office, through ModelBase's OFF_Id, to SOS_SWG_Id and SOS_SOP_Id. LoadAsSearchResult
 * reads only the office, and Load calls it before reading the row's own ids.
 */
using System.Data;

namespace Cyritia.Main.Model
{
    public class StateWindowOfficeSelection : ModelBase
    {
        public int SOS_Id { get; set; }
        public int SOS_SWG_Id { get; set; }
        public int SOS_SOP_Id { get; set; }

        public StateWindowOfficeSelection()
        {
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            OFF_Id = (int)dr["OFF_Id"];
            // All of these columns are cast directly and throw on DBNull.
            SOS_Id = (int)dr["SOS_Id"];
            SOS_SWG_Id = (int)dr["SOS_SWG_Id"];
            SOS_SOP_Id = (int)dr["SOS_SOP_Id"];
        }
    }
}
