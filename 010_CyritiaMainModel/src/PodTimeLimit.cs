/*
 * Holds a pod time limit given as optional minute counts after completion and after ordering.
 * LoadAsSearchResult reads the list fields, including the inherited IsDefault which has no PTL_
 * wrapper here, and Load calls it and then adds the description and the two limits.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class PodTimeLimit : ModelBase
    {
        public int PTL_Id { get; set; }
        public string PTL_Name { get; set; }
        public string PTL_Descr { get; set; }
        public int? PTL_MinutesAfterCompletion { get; set; }
        public int? PTL_MinutesAfterOrdering { get; set; }
        public bool PTL_Active { get { return IsActive; } set { IsActive = value; } }
        /// <summary>
        /// SortOrder is not read from the row; it keeps what a caller sets, starting at 0.
        /// </summary>
        public int SortOrder { set; get; }

        public PodTimeLimit()
        {
            PTL_Name = string.Empty;
            PTL_Descr = string.Empty;
            PTL_Active = true;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            PTL_Id = (int)dr["PTL_Id"];
            PTL_Name = dr["PTL_Name"].ToString();
            IsDefault = Convert.ToBoolean(dr["PTL_Default"]);
            PTL_Active = (bool)dr["PTL_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            PTL_Descr = dr["PTL_Descr"].ToString();
            // Both limits are typed int? and read through Util.CheckForNullableInteger instead of
            // a direct cast.
            PTL_MinutesAfterCompletion = Util.CheckForNullableInteger(dr["PTL_MinutesAfterCompletion"]);
            PTL_MinutesAfterOrdering = Util.CheckForNullableInteger(dr["PTL_MinutesAfterOrdering"]);
        }
    }
}
