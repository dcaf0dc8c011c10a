using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model
{
    /// <summary>
    /// A web style sheet record; its active flag is stored in the base class IsActive, so both
    /// names always read the same value.
    /// </summary>
    public class WebStyleSheet : ModelBase
    {
        public int WSS_Id { get; set; }

        public string WSS_Name { get; set; }

        public int WSS_PrimaryColor { get; set; }

        public int WSS_SecondaryColor { get; set; }

        public string WSS_Data { get; set; }

        public string WSS_Data_New { get; set; }

        public bool WSS_DontIncludeOriginal { get; set; }

        public bool WSS_Active { get { return this.IsActive; } set { this.IsActive = value; } }

        public int SortOrder { get; set; }


        public WebStyleSheet()
        {
            WSS_Name = string.Empty;
            WSS_PrimaryColor = 0;
            WSS_SecondaryColor = 0;
            WSS_Data = string.Empty;
            WSS_Data_New = string.Empty;
            WSS_DontIncludeOriginal = false;
            WSS_Active = true;
        }

        /// <summary>
        /// Loads a &lt;see cref="DataRow"/&gt; returned by a stored procedure with only the fields that the visual control &lt;see cref="ucWebStyleSheetSearch"/&gt; requires.  Not all fields are loaded.  Only the fields needed by the search window are loaded.
        /// </summary>
        /// <param name="dr">The data row containing the values returned from a stored procedure.</param>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            WSS_Id = (int)dr["WSS_Id"];
            // Convert.ToBoolean accepts a bit or an integer column here, unlike the direct casts
            // below, which need a real bool.
            IsDefault = Convert.ToBoolean(dr["WSS_Default"]);
            WSS_Name = dr["WSS_Name"].ToString();
            WSS_Active = (bool)dr["WSS_Active"];
        }

        public void Load(DataRow dr)
        {
            // Load runs the search-result fields first, so a full load also sets the id, name,
            // default and active flags.
            LoadAsSearchResult(dr);

            WSS_PrimaryColor = (int)dr["WSS_PrimaryColor"];
            WSS_SecondaryColor = (int)dr["WSS_SecondaryColor"];
            // ToString turns a DBNull into an empty string, so these text fields are never null
            // after loading.
            WSS_Data = dr["WSS_Data"].ToString();
            WSS_Data_New = dr["WSS_Data_New"].ToString();
            WSS_DontIncludeOriginal = Convert.ToBoolean(dr["WSS_DontIncludeOriginal"]);
        }
    }
}
