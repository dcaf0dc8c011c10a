/*
 * Carries the fields of one EDL log entry plus OFF_Id, grouped as integer keys, counters, message
 * and order identifier strings, result flags and an optional time.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementSaveExternalDataLogParameter
    {
        #region Parameters
        public int OFF_Id { get; set; }
        /// <summary>
        /// Every EDL key here is a plain int, so a key left unset reads as 0, not null.
        /// </summary>
        public int EDL_EDT_Id { get; set; }
        public int EDL_DEL_Id { get; set; }
        public int EDL_CUS_Id { get; set; }
        public int EDL_FSF_Id { get; set; }
        public int EDL_FSF_Id_StandardXml { get; set; }
        public int EDL_SYA_Id { get; set; }
        public int EDL_EDR_Id { get; set; }
        public int EDL_SSS_Id { get; set; }
        /// <summary>
        /// Plain int counts and durations; this type sets no range on them, so any int, negative
        /// included, can be assigned.
        /// </summary>
        public int EDL_RetryCount { get; set; }
        public int EDL_OrderCount { get; set; }
        public int EDL_DownloadUploadTimeSec { get; set; }
        public int EDL_StorageTime { get; set; }
        public string EDL_MessageType { get; set; }
        public string EDL_TransportName { get; set; }
        public string EDL_Filename { get; set; }
        public string EDL_MessageId { get; set; }
        public string EDL_InternalOrderId { get; set; }
        public string EDL_InternalOrderSubId { get; set; }
        /// <summary>
        /// Order ids are strings, so values with leading zeros or letters keep their exact form.
        /// </summary>
        public string EDL_ExternalOrderId { get; set; }
        public string EDL_ExternalOrderSubId { get; set; }
        public string EDL_FreightBillNumber { get; set; }
        public string EDL_PackageId { get; set; }
        public string EDL_CustomerCode { get; set; }
        public string EDL_Message { get; set; }
        /// <summary>
        /// Four bool flags, each false when unset.
        /// </summary>
        public bool EDL_Import { get; set; }
        public bool EDL_Errors { get; set; }
        public bool EDL_Warnings { get; set; }
        public bool EDL_ResponseSent { get; set; }
        /// <summary>
        /// The only nullable field, so an entry can omit its time.
        /// </summary>
        public DateTime? EDL_Time { get; set; }
        #endregion
    }
}
