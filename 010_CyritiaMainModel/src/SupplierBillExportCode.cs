/*
 * Maps one export code row, linked to an export setup by SUC_SES_Id, with a code, a name and
 * several optional related ids. Load reads every column. The static LoadAsSearchResult it calls
 * first has an empty body.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model
{
    public class SupplierBillExportCode : ModelBase
    {
        #region Properties

        public int SUC_Id { get; set; }
        /// <summary>
        /// Matches SES_Id of a SupplierBillExport. Load casts it directly, so the row must carry a
        /// non-null int.
        /// </summary>
        public int SUC_SES_Id { get; set; }
        public int SUC_TAX_Id { get; set; }
        public int SUC_REG_Id { get; set; }
        /// <summary>
        /// Five numbered ids, each read from its own column through Util.CheckForNullInteger.
        /// </summary>
        public int SUC_EU1_Id { get; set; }
        public int SUC_EU2_Id { get; set; }
        public int SUC_EU3_Id { get; set; }
        public int SUC_EU4_Id { get; set; }
        public int SUC_EU5_Id { get; set; }

        public int SUC_IPC_Id { get; set; }
        public string SUC_Code { get; set; }

        public string SUC_Name { get; set; }
        #endregion Properties

        /// <summary>
        /// Only SUC_Code gets a non-null starting value; SUC_Name stays null until Load.
        /// </summary>
        public SupplierBillExportCode()
        {
            SUC_Code = string.Empty;
        }
        public static void LoadAsSearchResult(DataRow dr)
        {
        }

        public void Load(DataRow dr)
        {
            // This call is static with an empty body, so it changes nothing on this instance and
            // every field is filled by the lines below.
            LoadAsSearchResult(dr);
            OFF_Id = (int)dr["OFF_Id"];
            SUC_Id = (int)dr["SUC_Id"];
            SUC_SES_Id = (int)dr["SUC_SES_Id"];
            SUC_TAX_Id = Util.CheckForNullInteger(dr["SUC_TAX_Id"]);
            SUC_REG_Id = Util.CheckForNullInteger(dr["SUC_REG_Id"]);
            SUC_EU1_Id = Util.CheckForNullInteger(dr["SUC_EU1_Id"]);
            SUC_EU2_Id = Util.CheckForNullInteger(dr["SUC_EU2_Id"]);
            SUC_EU3_Id = Util.CheckForNullInteger(dr["SUC_EU3_Id"]);
            SUC_EU4_Id = Util.CheckForNullInteger(dr["SUC_EU4_Id"]);
            SUC_EU5_Id = Util.CheckForNullInteger(dr["SUC_EU5_Id"]);

            SUC_IPC_Id = Util.CheckForNullInteger(dr["SUC_IPC_Id"]);
            SUC_Code = (string)dr["SUC_Code"];
            SUC_Name = (string)dr["SUC_Name"];
        }
    }
}
