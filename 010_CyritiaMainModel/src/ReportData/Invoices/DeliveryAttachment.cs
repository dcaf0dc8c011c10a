/*
 * Holds one delivery attachment row from a DataRow. Load is private, so the DataRow constructor is
 * the only way to fill it; the parameterless one leaves defaults. The attachment and delivery ids
 * are cast directly and must be present. The file ids, comment, text and include flag pass through
 * Util helpers. DEA_IncludeWithInvoice is a nullable bool, so it can hold null as well as true or
 * false.
 */
namespace Cyritia.Main.Model.ReportData.Invoices
{
    using System;
    using System.Data;
    using Cyritia.Main.Utility;

    public class DeliveryAttachment
    {
		public Int32 OFF_Id { get; set; }
		public Int32 DEA_Id { get; set; }
		public Int32 DEA_DEL_Id { get; set; }
		public Int32 DEA_FSF_Id { get; set; }
		public Int32 DEA_FFT_Id { get; set; }
		public string DEA_Comment { get; set; }
		public string FSF_OriginalFileName { get; set; }
		public string DEA_TextData { get; set; }
		public string DEA_Guid { get; set; }
		public bool? DEA_IncludeWithInvoice { get; set; }

        public DeliveryAttachment() { }
        public DeliveryAttachment(DataRow dr)
        {
            this.Load(dr);
        }

        private void Load(DataRow dr)
        {
			this.OFF_Id = (Int32)dr["OFF_Id"];
			this.DEA_Id =(Int32)dr["DEA_Id"];
			this.DEA_DEL_Id = (Int32)dr["DEA_DEL_Id"];
			this.DEA_FSF_Id = Util.CheckForNullInteger(dr["DEA_FSF_Id"]);
			this.DEA_FFT_Id = Util.CheckForNullInteger(dr["DEA_FFT_Id"]);
			this.DEA_Comment = Util.CheckForNullString(dr["DEA_Comment"]);
            this.DEA_TextData = Util.CheckForNullableString(dr["DEA_TextData"]);
			// ToString gives an empty string for DBNull, so a missing guid does not stop the load.
			this.DEA_Guid = dr["DEA_Guid"].ToString();
			this.FSF_OriginalFileName = Util.CheckForNullString(dr["FSF_OriginalFileName"]);
			this.DEA_IncludeWithInvoice = Util.CheckForNullableBool(dr["DEA_IncludeWithInvoice"]);
        }
    }
}
