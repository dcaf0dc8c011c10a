using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model
{
    /// <summary>
    /// A work type record; its active flag is shared with the base class IsActive.
    /// </summary>
    public class WorkType : ModelBase
    {
        public int WOT_Id { get; set; }

        public string WOT_Name { get; set; }

        public string WOT_Descr { get; set; }

        public bool WOT_InWork { get; set; }

        public bool WOT_Active { get { return this.IsActive; } set { this.IsActive = value; } }

        public int SortOrder { get; set; }

        public WorkType()
        {
            WOT_Name = string.Empty;
            WOT_Descr = string.Empty;
            WOT_InWork = false;
            WOT_Active = true;
        }

        /// <summary>
        /// Loads a &lt;see cref="DataRow"/&gt; returned by a stored procedure with only the fields that the visual control &lt;see cref="ucWorkTypeSearch"/&gt; requires.  Not all fields are loaded.  Only the fields needed by the search window are loaded.
        /// </summary>
        /// <param name="dr">The data row containing the values returned from a stored procedure.</param>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            WOT_Id = (int)dr["WOT_Id"];
            WOT_Name = dr["WOT_Name"].ToString();
            WOT_Active = (bool)dr["WOT_Active"];
            // A direct bool cast, unlike the Convert.ToBoolean used for the same flag in the other
            // records, so this column must be a real non-null bit.
            IsDefault = (bool)dr["WOT_Default"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);

            WOT_Descr = dr["WOT_Descr"].ToString();
            // Convert.ToBoolean accepts a numeric column, but a DBNull here still throws.
            WOT_InWork = Convert.ToBoolean(dr["WOT_InWork"]);
        }
    }
}
