/*
 * Holds a service time group with a name and an active flag. The full load is the same as the
 * search result load.
 */
using System.Data;

namespace Cyritia.Main.Model
{
    public class ServiceTimeGroup : ModelBase
    {
        public int STG_Id { get; set; }

        public string STG_Name { get; set; }

        /// <summary>
        /// Another name for IsActive, so it does not hold a separate value.
        /// </summary>
        public bool STG_Active
        {
            get { return IsActive; }
            set { IsActive = value; }
        }

        public ServiceTimeGroup()
        {
            STG_Name = string.Empty;
            STG_Active = true;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            STG_Id = (int)dr["STG_Id"];
            // A direct string cast, so a DBNull name throws instead of staying empty.
            STG_Name = (string)dr["STG_Name"];
            STG_Active = (bool)dr["STG_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
