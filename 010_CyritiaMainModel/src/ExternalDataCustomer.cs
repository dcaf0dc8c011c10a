/*
 * Maps one DataRow onto a customer's external-data settings. EDC_EDT_Id, EDC_CUS_Id, EDC_Code and
 * the three flags are cast directly and must be non-null. The two OAG ids and the CPR id go
 * through CheckForNullInteger, and the validate flag goes through CheckForNullableBool.
 */
using Cyritia.Main.Utility;
namespace Cyritia.Main.Model
{
    public class ExternalDataCustomer : ModelBase
    {
        public int EDC_Id { get; set; }
        public int EDC_EDT_Id { get; set; }
        public int EDC_OAG_Id { get; set; }
        public int EDC_OAG_Id_Response { get; set; }
        public int EDC_CUS_Id { get; set; }
        public int EDC_CPR_Id { get; set; }
        public string EDC_Code { get; set; }
        /// <summary>
        /// Nullable, so a row can hold no validate setting at all, apart from true or false.
        /// </summary>
        public bool? EDC_Validate { get; set; }
        public bool EDC_NoExport { get; set; }
        public bool EDC_NoImport { get; set; }
        /// <summary>
        /// Backed by the inherited IsDefault, so Load's EDC_Default read sets that base flag.
        /// </summary>
        public bool EDC_Default { get { return IsDefault; } set { IsDefault = value; } }

        public ExternalDataCustomer()
        {
            EDC_Code = "";
        }

        public void Load(System.Data.DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            EDC_Id = (int)dr["EDC_Id"];
            EDC_EDT_Id = (int)dr["EDC_EDT_Id"];
            EDC_OAG_Id = Util.CheckForNullInteger(dr["EDC_OAG_Id"]);
            EDC_OAG_Id_Response = Util.CheckForNullInteger(dr["EDC_OAG_Id_Response"]);
            EDC_CUS_Id = (int)dr["EDC_CUS_Id"];
            EDC_CPR_Id = Util.CheckForNullInteger(dr["EDC_CPR_Id"]);
            EDC_Code = (string)dr["EDC_Code"];
            EDC_Validate = Util.CheckForNullableBool(dr["EDC_Validate"]);
            EDC_NoExport = (bool)dr["EDC_NoExport"];
            EDC_NoImport = (bool)dr["EDC_NoImport"];
            EDC_Default = (bool)dr["EDC_Default"];
        }
    }
}
