/*
 * Holds one queued shipment sync action read from a DataRow. The row also carries some non-SYA
 * columns, such as the delivery, the external shipment id and a sync active flag. Load casts the
 * required ids, the state, the counters and the flags directly. The optional foreign ids and the
 * timestamps go through Util helpers. The Delivery and Response objects are not set by Load.
 */
using System;
using System.Data;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class ShipmentSyncAction : ModelBase
    {
        /// <summary>
        /// These three properties come from columns without the SYA_ prefix on the same row. Only
        /// EDT_Id must be non-null.
        /// </summary>
        public int DEL_Id { get; set; }

        public string SHI_ExternalId { get; set; }

        public int EDT_Id { get; set; }

        public int SYA_Id { get; set; }

        public int SYA_SHI_Id { get; set; }

        public int SYA_ERE_Id { get; set; }

        public int SYA_SSY_Id { get; set; }

        public int SYA_EMT_Id { get; set; }

        public int SYA_SSS_Id { get; set; }

        public int SYA_STS_Id { get; set; }

        public int SYA_STS_Id_Delivery { get; set; }

        public int SYA_POD_Id { get; set; }

        public int SYA_PAC_Id { get; set; }

        public int SYA_FBS_Id { get; set; }

        public int SYA_PSC_Id { get; set; }

        public int SYA_DEA_Id { get; set; }

        public int SYA_FFT_Id { get; set; }

        public int SYA_DAM_Id { get; set; }

        public int SYA_POL_Id { get; set; }

        public int SYA_PIT_Id { get; set; }

        public int SYA_DEI_Id { get; set; }

        public int SYA_EDL_Id_Resend { get; set; }

        public string SYA_State { get; set; }

        /// <summary>
        /// The batch and retry counters are cast directly, so a DBNull in either column throws
        /// InvalidCastException.
        /// </summary>
        public int SYA_BatchCount { get; set; }

        /// <summary>
        /// The last retry, handled and earliest-handle times are nullable and stay null when their
        /// columns hold DBNull.
        /// </summary>
        public DateTime? SYA_LastRetry { get; set; }

        public int SYA_RetryCount { get; set; }

        public bool SYA_UndoScan { get; set; }

        public bool SYA_IsCopy { get; set; }

        public bool SYA_IsReply { get; set; }

        public DateTime? SYA_HandledTime { get; set; }

        public DateTime? SYA_EarliestHandleTime { get; set; }

        public DateTime SYA_CreateTime { get; set; }

        /// <summary>
        /// Another name for the inherited IsActive. Load sets it from the SSY_Active column.
        /// </summary>
        public bool SSY_Active
        {
            get { return IsActive; }
            set { IsActive = value; }
        }

        /// <summary>
        /// Load leaves both objects null. A caller has to attach them separately.
        /// </summary>
        public Delivery Delivery { get; set; }

        public ExternalDataResponse Response { get; set; }

        /// <summary>
        /// Only the state string gets a default, so SHI_ExternalId stays null until Load runs.
        /// </summary>
        public ShipmentSyncAction()
        {
            SYA_State = string.Empty;
        }

        public void Load(DataRow dr)
        {
            // OFF_Id, SYA_Id and EDT_Id are cast directly, so each row must supply them non-null.
            OFF_Id = (int)dr["OFF_Id"];
            SYA_Id = (int)dr["SYA_Id"];
            DEL_Id = Util.CheckForNullInteger(dr["DEL_Id"]);
            SHI_ExternalId = Util.CheckForNullString(dr["SHI_ExternalId"]);
            EDT_Id = (int)dr["EDT_Id"];
            SYA_SHI_Id = Util.CheckForNullInteger(dr["SYA_SHI_Id"]);
            SYA_ERE_Id = Util.CheckForNullInteger(dr["SYA_ERE_Id"]);
            // The SSY, EMT and SSS ids are required, unlike the optional SYA_ ids that follow.
            SYA_SSY_Id = (int)dr["SYA_SSY_Id"];
            SYA_EMT_Id = (int)dr["SYA_EMT_Id"];
            SYA_SSS_Id = (int)dr["SYA_SSS_Id"];
            // From here on the foreign ids use the integer helper, so any of them may be DBNull in
            // the row.
            SYA_STS_Id = Util.CheckForNullInteger(dr["SYA_STS_Id"]);
            SYA_STS_Id_Delivery = Util.CheckForNullInteger(dr["SYA_STS_Id_Delivery"]);
            SYA_POD_Id = Util.CheckForNullInteger(dr["SYA_POD_Id"]);
            SYA_PAC_Id = Util.CheckForNullInteger(dr["SYA_PAC_Id"]);
            SYA_FBS_Id = Util.CheckForNullInteger(dr["SYA_FBS_Id"]);
            SYA_PSC_Id = Util.CheckForNullInteger(dr["SYA_PSC_Id"]);
            SYA_DEA_Id = Util.CheckForNullInteger(dr["SYA_DEA_Id"]);
            SYA_FFT_Id = Util.CheckForNullInteger(dr["SYA_FFT_Id"]);
            SYA_DAM_Id = Util.CheckForNullInteger(dr["SYA_DAM_Id"]);
            SYA_POL_Id = Util.CheckForNullInteger(dr["SYA_POL_Id"]);
            SYA_PIT_Id = Util.CheckForNullInteger(dr["SYA_PIT_Id"]);
            SYA_DEI_Id = Util.CheckForNullInteger(dr["SYA_DEI_Id"]);
            SYA_EDL_Id_Resend = Util.CheckForNullInteger(dr["SYA_EDL_Id_Resend"]);
            // The state is a direct string cast, so a DBNull state throws instead of keeping the
            // constructor's empty string.
            SYA_State = (string)dr["SYA_State"];
            SYA_BatchCount = (int)dr["SYA_BatchCount"];
            SYA_LastRetry = Util.CheckForNullableDate(dr["SYA_LastRetry"]);
            SYA_RetryCount = (int)dr["SYA_RetryCount"];
            // All three flags are direct bool casts and need a bit value in the row.
            SYA_UndoScan = (bool)dr["SYA_UndoScan"];
            SYA_IsCopy = (bool)dr["SYA_IsCopy"];
            SYA_IsReply = (bool)dr["SYA_IsReply"];
            SYA_HandledTime = Util.CheckForNullableDate(dr["SYA_HandledTime"]);
            SYA_EarliestHandleTime = Util.CheckForNullableDate(dr["SYA_EarliestHandleTime"]);
            // The create time goes through the non-nullable date helper, while the other three
            // timestamps use the nullable variant.
            SYA_CreateTime = Util.CheckForNullDate(dr["SYA_CreateTime"]);
            SSY_Active = (bool)dr["SSY_Active"];
        }
    }
}
