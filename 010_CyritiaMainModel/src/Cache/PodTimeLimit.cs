/*
 * Loads a cached pod time limit from a DataRow: order, name, description, active flag and two
 * optional minute counts; the DataRow constructor and Load both run LoadAsSearchResult.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class PodTimeLimit : CacheItemModelBase

    {
        public string PTL_Descr { get; set; }
        public int? PTL_MinutesAfterCompletion { get; set; }
        public int? PTL_MinutesAfterOrdering { get; set; }

        public PodTimeLimit() { }

        public PodTimeLimit(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["PTL_Id"];
            Order = (int)dr["PTL_Order"];
            Name = (string)dr["PTL_Name"];
            PTL_Descr = (string)dr["PTL_Descr"];
            // Both minute counts stay int? through the nullable helper, so either limit may be
            // absent, whereas PTL_Descr is cast directly and must be non-null.
            PTL_MinutesAfterCompletion = Util.CheckForNullableInteger(dr["PTL_MinutesAfterCompletion"]);
            PTL_MinutesAfterOrdering = Util.CheckForNullableInteger(dr["PTL_MinutesAfterOrdering"]);
            IsActive = (bool)dr["PTL_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }

    }
}
