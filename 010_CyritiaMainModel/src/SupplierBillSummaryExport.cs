/*
 * Holds a summary export setup made of an encoding name and a transform template. Load reads it
 * from a row after LoadAsSearchResult sets the office id.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model
{
    public class SupplierBillSummaryExport : ModelBase
    {
        #region Properties
        public int SSU_Id { get; set; }
        public string SSU_Encoding { get; set; }

        public string SSU_TransformTemplate { get; set; }
        #endregion Properties

        /// <summary>
        /// Only the encoding starts as an empty string; SSU_TransformTemplate stays null until
        /// Load.
        /// </summary>
        public SupplierBillSummaryExport() {

            SSU_Encoding = string.Empty;
        }
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            OFF_Id = (int)dr["OFF_Id"];
            SSU_Id = (int)dr["SSU_Id"];
            // A direct cast, so a null encoding column throws, while the template below goes
            // through Util.CheckForNullString.
            SSU_Encoding = (string)dr["SSU_Encoding"];
            SSU_TransformTemplate = Util.CheckForNullString(dr["SSU_TransformTemplate"]);
        }
    }
}
