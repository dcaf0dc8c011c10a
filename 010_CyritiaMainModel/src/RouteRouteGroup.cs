/*
 * Holds one link record pairing an RRG_ROU_Id with an RRG_ROG_Id, with its active flag stored in
 * the inherited IsActive.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class RouteRouteGroup : ModelBase
    {
        #region Variables
        public int RRG_Id { get; set; }
        public int RRG_ROU_Id { get; set; }
        public int RRG_ROG_Id { get; set; }
        public bool RRG_Active
        {
            get => IsActive;
            set => IsActive = value;
        }
        #endregion

        public void Load(DataRow dr)
        {
            OFF_Id = (int) dr["OFF_Id"];
            RRG_Id = Util.CheckForNullInteger(dr["RRG_Id"]);
            RRG_ROU_Id = Util.CheckForNullInteger(dr["RRG_ROU_Id"]);
            RRG_ROG_Id = Util.CheckForNullInteger(dr["RRG_ROG_Id"]);
            RRG_Active = (bool) dr["RRG_Active"];
            // Set after every assignment, so the freshly loaded link always ends with
            // SaveActions.Nothing as its save action.
            SaveAction = SaveActions.Nothing;
        }
    }
}
