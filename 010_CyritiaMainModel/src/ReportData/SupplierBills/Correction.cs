using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.ReportData.SupplierBills
{
    /// <summary>
    /// Correction.
    /// </summary>
    public class Correction
    {
        ///<summary>
        /// Off_Id.
        ///</summary>
        public int OFF_Id;
        ///<summary>
        /// CCO_Id.
        ///</summary>
        public int CCO_Id;
        ///<summary>
        /// SBR_RCU_Id.
        ///</summary>
        public int SBR_RCU_Id;
        ///<summary>
        /// CCO_CCT_Id.
        ///</summary>
        public int CCO_CCT_Id;
        ///<summary>
        /// CCO_SHI_Id.
        ///</summary>
        public int CCO_SHI_Id;
        ///<summary>
        /// CCO_RCU_Id_Take.
        ///</summary>
        public int CCO_RCU_Id_Take;
        ///<summary>
        /// CCO_RCU_Id_Give.
        ///</summary>
        public int CCO_RCU_Id_Give;
        ///<summary>
        /// CCO_Amount_Take.
        ///</summary>
        public decimal CCO_Amount_Take;
        ///<summary>
        /// CCO_Amount_Give.
        ///</summary>
        public decimal CCO_Amount_Give;
        ///<summary>
        /// CCO_Descr.
        ///</summary>
        public string CCO_Descr;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Correction()
		{
		}
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="dr"></param>
        public Correction(DataRow dr)
		{
			// Fills all fields from the row; without it every field keeps its default.
			Load(dr);
		}
		private void Load(DataRow dr)
		{
		    // OFF_Id, CCO_Id, CCO_SHI_Id and SBR_RCU_Id are cast directly, so they must be present
		    // and non-null.
		    OFF_Id = (int)dr["OFF_Id"];
            CCO_Id = (int)dr["CCO_Id"];
			// The correction type and both RCU ids may be NULL, so they use the null-tolerant
			// integer reads.
			CCO_CCT_Id = Util.CheckForNullInteger(dr["CCO_CCT_Id"]);
            CCO_SHI_Id = (int)dr["CCO_SHI_Id"];
            CCO_RCU_Id_Take = Util.CheckForNullInteger(dr["CCO_RCU_Id_Take"]);
            CCO_RCU_Id_Give = Util.CheckForNullInteger(dr["CCO_RCU_Id_Give"]);
            // Take and give amounts may be NULL and are read through CheckForNullDecimal.
            CCO_Amount_Take = Util.CheckForNullDecimal(dr["CCO_Amount_Take"]);
            CCO_Amount_Give = Util.CheckForNullDecimal(dr["CCO_Amount_Give"]);
            // The description is the only text column read through CheckForNullString, so a NULL
            // description still loads.
            CCO_Descr = Util.CheckForNullString(dr["CCO_Descr"]);
            // SBR_RCU_Id is loaded last but has no dependency on the lines before it.
            SBR_RCU_Id = (int)dr["SBR_RCU_Id"];
        }
	}
}
