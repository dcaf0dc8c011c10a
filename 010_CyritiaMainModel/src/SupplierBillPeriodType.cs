/*
 * Holds a bill period type: a name, a description, an archive prefix, and a start and end number.
 * The constructor gives the three text fields empty values. Load calls LoadAsSearchResult, which
 * reads only the office id, and then reads every column.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model
{
    public class SupplierBillPeriodType : ModelBase
    {
        #region Properties

        public int SPT_Id { get; set; }
        public string SPT_Name { get; set; }
        public string SPT_Descr { get; set; }
        public string SPT_ArchivePrefix { get; set; }

        /// <summary>
        /// SPT_StartNo and SPT_EndNo are plain ints cast in Load; no code here compares them.
        /// </summary>
        public int SPT_StartNo { get; set; }

        public int SPT_EndNo { get; set; }

        #endregion Properties

        public SupplierBillPeriodType() {
            SPT_Name = string.Empty;
            SPT_Descr = string.Empty;
            SPT_ArchivePrefix = string.Empty;
        }
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            OFF_Id = (int)dr["OFF_Id"];
            SPT_Id = (int)dr["SPT_Id"];
            // Text columns go through Util.CheckForNullString, while the id and the numbers are
            // cast and so must be non-null.
            SPT_Name = Util.CheckForNullString(dr["SPT_Name"]);
            SPT_Descr = Util.CheckForNullString(dr["SPT_Descr"]);
            SPT_ArchivePrefix = Util.CheckForNullString(dr["SPT_ArchivePrefix"]);
            SPT_StartNo = (int)dr["SPT_StartNo"];
            SPT_EndNo = (int)dr["SPT_EndNo"];
        }
    }
}
