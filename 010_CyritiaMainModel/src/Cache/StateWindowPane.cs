/*
 * Cache item for a state window pane, tied to a group by SWP_SWG_Id and carrying order, name,
 * default and active flags. Load delegates to LoadAsSearchResult.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class StateWindowPane : CacheItemModelBase
    {
        public Int32 SWP_SWG_Id { get; set; }

        public StateWindowPane() { }

        public StateWindowPane(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            // Unlike the window column and filter, neither the row nor the caller supplies an
            // office id here, so OFF_Id is left unset by loading.
            Id = (Int32)dr["SWP_Id"];
            SWP_SWG_Id = (Int32)dr["SWP_SWG_Id"];
            Order = (Int32)dr["SWP_Order"];
            Name = (string)dr["SWP_Name"];
            IsDefault = (Boolean)dr["SWP_Default"];
            IsActive = (Boolean)dr["SWP_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
