/*
 * Holds a route group record that starts active with empty text and an empty link list. It is
 * filled from a DataRow in two steps: LoadAsSearchResult reads the search columns, and Load adds
 * ROG_Code and ROG_ACM_Id.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class RouteGroup : ModelBase
    {
        #region Variables
        public int ROG_Id { get; set; }
        public int ROG_ACM_Id { get; set; }
        public int ROG_Order { get; set; }
        public string ROG_Code { get; set; }
        public string ROG_Name { get; set; }
        public string ROG_Descr { get; set; }
        public bool ROG_Active
        {
            get => IsActive;
            set => IsActive = value;
        }
        #endregion

        #region List
        public List<RouteRouteGroup> RouteRouteGroups { get; set; }
        #endregion
        #region Constructor
        public RouteGroup()
        {
            ROG_Name = "";
            ROG_Code = "";
            ROG_Descr = "";
            ROG_Active = true; //Make RouteGroup active as default
            RouteRouteGroups = new List<RouteRouteGroup>();
        }
        #endregion
        
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            ROG_Id = (int)dr["ROG_Id"];
            ROG_Name = (string)dr["ROG_Name"];
            ROG_Descr = (string)dr["ROG_Descr"];
            ROG_Active = (bool)dr["ROG_Active"];
            // Convert.ToBoolean accepts a bool or a numeric value, where any non-zero number gives
            // true, so ROG_Default need not be a bool column, unlike the direct casts above.
            IsDefault = System.Convert.ToBoolean(dr["ROG_Default"]);
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            ROG_Code = (string) dr["ROG_Code"];
            // ROG_ACM_Id goes through Util.CheckForNullInteger, while ROG_Code above is cast
            // directly and needs a non-null string.
            ROG_ACM_Id = Util.CheckForNullInteger(dr["ROG_ACM_Id"]);
        }
    }
}
