/*
 * Describes an ordered, named pane in the SWP_SWG_Id group. Its default and active flags are kept
 * in ModelBase's IsDefault and IsActive. It also holds a list of StateWindowWindow entries that
 * Load does not fill.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model
{
    public class StateWindowPane : ModelBase
    {
        public int SWP_Id { get; set; }
        public int SWP_SWG_Id { get; set; }
        public int SWP_Order { get; set; }
        public string SWP_Name { get; set; }
        public bool SWP_Default { get { return IsDefault; } set { IsDefault = value; } }
        public bool SWP_Active { get { return IsActive; } set { IsActive = value; } }
        public List<StateWindowWindow> StateWindowWindows { get; set; }

        /// <summary>
        /// New panes start active, with an empty name and an empty window list, so none of these is
        /// null before Load runs.
        /// </summary>
        public StateWindowPane()
        {
            SWP_Name = string.Empty;
            IsActive = true;
            StateWindowWindows = new List<StateWindowWindow>();
        }

        public static void LoadAsSearchResult(DataRow dr)
        {
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            // Each pane column is cast directly, so a DBNull in any of them throws
            // InvalidCastException.
            SWP_Id = (int)dr["SWP_Id"];
            SWP_SWG_Id = (int)dr["SWP_SWG_Id"];
            SWP_Order = (int)dr["SWP_Order"];
            SWP_Name = (string)dr["SWP_Name"];
            SWP_Default = (bool)dr["SWP_Default"];
            SWP_Active = (bool)dr["SWP_Active"];
        }
    }
}
