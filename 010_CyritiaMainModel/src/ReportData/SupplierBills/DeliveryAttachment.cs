/*
 * Maps one row from a DataRow into typed properties through the private Load, which only the
 * DataRow constructor calls; OFF_Id, DEA_Id and DEA_DEL_Id are unboxed directly and must be set,
 * while the rest are read through Util helpers or ToString.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.ReportData.SupplierBills
{
    public class DeliveryAttachment
    {
        public int OFF_Id { get; set; }
        public int DEA_Id { get; set; }
        public int DEA_DEL_Id { get; set; }
        public int DEA_FSF_Id { get; set; }
        public int DEA_FFT_Id { get; set; }
        public string? DEA_Comment { get; set; }
        public string? FSF_OriginalFileName { get; set; }
        public string? DEA_TextData { get; set; }
        public string? DEA_Guid { get; set; }
        public bool? DEA_IncludeWithInvoice { get; set; }

        public DeliveryAttachment()
        {
        }

        public DeliveryAttachment(DataRow dr)
        {
            Load(dr);
        }

        // Metoder
        private void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            DEA_Id = (int)dr["DEA_Id"];
            DEA_DEL_Id = (int)dr["DEA_DEL_Id"];
            DEA_FSF_Id = Util.CheckForNullInteger(dr["DEA_FSF_Id"]);
            DEA_FFT_Id = Util.CheckForNullInteger(dr["DEA_FFT_Id"]);
            DEA_Comment = Util.CheckForNullString(dr["DEA_Comment"]);
            // Read with CheckForNullableString, a different helper from the CheckForNullString
            // used for DEA_Comment and FSF_OriginalFileName.
            DEA_TextData = Util.CheckForNullableString(dr["DEA_TextData"]);
            DEA_Guid = dr["DEA_Guid"].ToString();
            FSF_OriginalFileName = Util.CheckForNullString(dr["FSF_OriginalFileName"]);
            // Nullable bool, so the helper can keep an unset flag distinct from false.
            DEA_IncludeWithInvoice = Util.CheckForNullableBool(dr["DEA_IncludeWithInvoice"]);
        }
    }
}
