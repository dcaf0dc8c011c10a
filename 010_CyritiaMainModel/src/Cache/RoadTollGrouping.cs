/*
 * Loads a road toll grouping row with toll type text and an integer group type, and stores its
 * RTG_COU_Id reference in the inherited ParentId.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    public class RoadTollGrouping : CacheItemModelBase
    {
        public string RTG_TollType { get; set; }
        public int RTG_GroupType { get; set; }

        public RoadTollGrouping()
        {

        }

        public RoadTollGrouping(DataRow dr)
        {
            this.Load(dr);
        }
        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.Id = (int)dr["RTG_Id"];
            // ParentId goes through Util.CheckForNullInteger, so a null RTG_COU_Id never reaches a
            // direct unbox, unlike RTG_GroupType below.
            this.ParentId = Util.CheckForNullInteger(dr["RTG_COU_Id"]);
            this.RTG_TollType = (string)dr["RTG_TollType"];
            this.RTG_GroupType = (int)dr["RTG_GroupType"];
        }

        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
        }
    }
}
