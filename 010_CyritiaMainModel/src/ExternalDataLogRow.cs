/*
 * Flattens one external data log row, together with columns joined from its sync action and stored
 * files, into a plain object. Unlike the other models it does not derive from ModelBase and
 * declares its own OFF_Id. It can be built empty or straight from a DataRow through the
 * constructor, which only calls Load. Load assigns every property, so calling it again on the same
 * object reloads it completely.
 */
using System;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class ExternalDataLogRow
    {
        public int OFF_Id { get; set; }

        public int EDL_Id { get; set; }
        public int EDL_EDT_Id { get; set; }
        public int EDL_DEL_Id { get; set; }
        public int EDL_CUS_Id { get; set; }
        public int EDL_FSF_Id { get; set; }
        public int EDL_FSF_Id_StandardXml { get; set; }
        public int EDL_SYA_Id { get; set; }
        public int EDL_EDR_Id { get; set; }
        public int EDL_RetryCount { get; set; }
        public int EDL_OrderCount { get; set; }
        public string EDL_MessageType { get; set; }
        public string EDL_TransportName { get; set; }
        public string EDL_Filename { get; set; }
        public string EDL_MessageId { get; set; }
        public string EDL_InternalOrderId { get; set; }
        public string EDL_InternalOrderSubId { get; set; }
        public string EDL_ExternalOrderId { get; set; }
        public string EDL_ExternalOrderSubId { get; set; }
        public string EDL_FreightBillNumber { get; set; }
        public string EDL_PackageId { get; set; }
        public string EDL_Message { get; set; }
        public string EDL_CustomerCode { get; set; }
        public bool EDL_Import { get; set; }
        public bool EDL_Errors { get; set; }
        public bool EDL_Warnings { get; set; }
        public bool EDL_ResponseSent { get; set; }
        public DateTime EDL_Time { get; set; }
        /// <summary>
        /// The retry fields come from joined columns that may be null. RetryFailed and Handled
        /// reduce a null to a plain bool, while RetryHandledTime, RetryCreateTime and RetryCount
        /// keep null as a separate state.
        /// </summary>
        public bool RetryFailed { get; set; }
        public DateTime? RetryHandledTime { get; set; }
        public DateTime? RetryCreateTime { get; set; }
        public int? RetryCount { get; set; }
        public bool Handled { get; set; }
        /// <summary>
        /// SYA_IsCopy is bool?, so a row whose copy column is null can be told apart from one whose
        /// flag is false. The two SYA ids below are plain ints and cannot show that difference.
        /// </summary>
        public bool? SYA_IsCopy { get; set; }
        public int SYA_EDL_Id_Resend { get; set; }
        public int SYA_SSS_Id { get; set; }
        public int BatchCount { get; set; }

        public string FSF_OriginalFileName { get; set; }
        public string FSF_OriginalFileName_StandardXml { get; set; }

        public ExternalDataLogRow()
        {
        }

        /// <summary>
        /// If a column is missing, or a directly cast column holds DBNull, Load throws and
        /// construction fails with it.
        /// </summary>
        public ExternalDataLogRow(DataRow dr)
        {
            Load(dr);
        }

        public void Load(DataRow dr)
        {
            OFF_Id = (int) dr["OFF_Id"];
            EDL_Id = (int) dr["EDL_Id"];
            // These foreign ids go through Util.CheckForNullInteger instead of a cast, so a null
            // link does not throw. OFF_Id and EDL_Id are cast directly and must be present.
            EDL_EDT_Id = Util.CheckForNullInteger(dr["EDL_EDT_Id"]);
            EDL_DEL_Id = Util.CheckForNullInteger(dr["EDL_DEL_Id"]);
            EDL_CUS_Id = Util.CheckForNullInteger(dr["EDL_CUS_Id"]);
            EDL_FSF_Id = Util.CheckForNullInteger(dr["EDL_FSF_Id"]);
            EDL_FSF_Id_StandardXml = Util.CheckForNullInteger(dr["EDL_FSF_Id_StandardXml"]);
            EDL_SYA_Id = Util.CheckForNullInteger(dr["EDL_SYA_Id"]);
            EDL_EDR_Id = Util.CheckForNullInteger(dr["EDL_EDR_Id"]);
            EDL_RetryCount = (int)dr["EDL_RetryCount"];
            EDL_OrderCount = (int)dr["EDL_OrderCount"];
            // ToString turns DBNull into an empty string, so each of these text properties is
            // non-null after Load even when the database value is null.
            EDL_MessageType = dr["EDL_MessageType"].ToString();
            EDL_TransportName = dr["EDL_TransportName"].ToString();
            EDL_Filename = dr["EDL_Filename"].ToString();
            EDL_MessageId = dr["EDL_MessageId"].ToString();
            EDL_InternalOrderId = dr["EDL_InternalOrderId"].ToString();
            EDL_InternalOrderSubId = dr["EDL_InternalOrderSubId"].ToString();
            EDL_ExternalOrderId = dr["EDL_ExternalOrderId"].ToString();
            EDL_ExternalOrderSubId = dr["EDL_ExternalOrderSubId"].ToString();
            EDL_FreightBillNumber = dr["EDL_FreightBillNumber"].ToString();
            EDL_PackageId = dr["EDL_PackageId"].ToString();
            EDL_Message = dr["EDL_Message"].ToString();
            EDL_CustomerCode = dr["EDL_CustomerCode"].ToString();
            // These four flags, together with EDL_RetryCount, EDL_OrderCount and EDL_Time, are
            // cast directly and throw InvalidCastException if the row holds DBNull.
            EDL_Import = (bool)dr["EDL_Import"];
            EDL_Errors = (bool)dr["EDL_Errors"];
            EDL_Warnings = (bool)dr["EDL_Warnings"];
            EDL_ResponseSent = (bool)dr["EDL_ResponseSent"];
            EDL_Time = (DateTime)dr["EDL_Time"];
            RetryFailed = Util.CheckForNullBool(dr["RetryFailed"]);
            RetryHandledTime = Util.CheckForNullableDate(dr["RetryHandledTime"]);
            RetryCreateTime = Util.CheckForNullableDate(dr["RetryCreateTime"]);
            RetryCount = Util.CheckForNullableInteger(dr["RetryCount"]);
            Handled = Util.CheckForNullBool(dr["Handled"]);
            SYA_IsCopy = Util.CheckForNullableBool(dr["SYA_IsCopy"]);
            SYA_EDL_Id_Resend = Util.CheckForNullInteger(dr["SYA_EDL_Id_Resend"]);
            SYA_SSS_Id = Util.CheckForNullInteger(dr["SYA_SSS_Id"]);
            // Read from the sync-action column with a null check, so a row without a sync action
            // loads with a batch count of zero.
            BatchCount = Util.CheckForNullInteger(dr["SYA_BatchCount"]);
            
            // Both file names are read with as and stay null when there is no stored file, unlike
            // the log text fields that use ToString.
            FSF_OriginalFileName = dr["FSF_OriginalFileName"] as string;
            FSF_OriginalFileName_StandardXml = dr["FSF_OriginalFileName_StandardXml"] as string;
        }
    }
}
