/*
 * Holds an export transform setting: a path, an encoding name and a template text. Load and
 * LoadAsSearchResult read exactly the same columns.
 */
using System.Data;

namespace Cyritia.Main.Model
{
    public class SalesLedgerExportTransform : ModelBase
    {
        public int STR_Id { get; set; }

        public string STR_Path { get; set; }

        public string STR_Encoding { get; set; }

        public string STR_TransformTemplate { get; set; }

        public SalesLedgerExportTransform()
        {
            this.STR_Path = string.Empty;
            this.STR_Encoding = string.Empty;
            this.STR_TransformTemplate = string.Empty;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            STR_Id = (int)dr["STR_Id"];
            // ToString() turns DBNull into an empty string, so null text columns load as ""
            // instead of throwing the way a (string) cast would.
            STR_Path = dr["STR_Path"].ToString();
            STR_Encoding = dr["STR_Encoding"].ToString();
            STR_TransformTemplate = dr["STR_TransformTemplate"].ToString();
        }

        /// <summary>
        /// There are no extra columns, so the full load is identical to the search result load.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
