/*
 * Loads a route group's order, code, name, description and active flag, plus an ACM reference read
 * through Util.CheckForNullInteger; every other column is a direct cast.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    public class RouteGroup : CacheItemModelBase
    {
        public int ROG_ACM_Id { get; set; }
        public string ROG_Descr { get; set; }

        public RouteGroup()
        {

        }

        public RouteGroup(DataRow dr)
        {
            this.Load(dr);
        }
        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.Id = (int)dr["ROG_Id"];
            this.ROG_ACM_Id = Util.CheckForNullInteger(dr["ROG_ACM_Id"]);
            // ROG_Order fills the inherited Order property and must be a non-null int column.
            this.Order = (int)dr["ROG_Order"];
            this.Code = (string)dr["ROG_Code"];
            this.Name = (string)dr["ROG_Name"];
            this.ROG_Descr = (string)dr["ROG_Descr"];
            this.IsActive = (bool)dr["ROG_Active"];
        }

        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
        }
    }
}
