using System.Data;

namespace Cyritia.Main.Model
{
    /// <summary>
    /// A zone direction code record with a name and a short code; its active flag is shared with
    /// IsActive.
    /// </summary>
    public class ZoneDirectionCode : ModelBase
    {
        public int ZDC_Id { get; set; }

        public string ZDC_Name { get; set; }

        public string ZDC_Code { get; set; }

        public bool ZDC_Active { get { return this.IsActive; } set { this.IsActive = value; } }

        public int SortOrder { get; set; }


        public ZoneDirectionCode()
        {
            ZDC_Name = string.Empty;
            ZDC_Code = string.Empty;
            ZDC_Active = true;
        }

        /// <summary>
        /// Loads a &lt;see cref="DataRow"/&gt; returned by a stored procedure with only the fields that the visual control &lt;see cref="ucZoneDirectionCodeSearch"/&gt; requires.  Not all fields are loaded.  Only the fields needed by the search window are loaded.
        /// </summary>
        /// <param name="dr">The data row containing the values returned from a stored procedure.</param>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            ZDC_Id = (int)dr["ZDC_Id"];
            ZDC_Name = dr["ZDC_Name"].ToString();
            ZDC_Code = dr["ZDC_Code"].ToString();
            IsDefault = Convert.ToBoolean(dr["ZDC_Default"]);
            ZDC_Active = (bool)dr["ZDC_Active"];
        }

        /// <summary>
        /// Every field of this record is a search-result field, so a full load is the same as a
        /// search load.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
