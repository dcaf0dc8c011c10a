/*
 * Copies one data row into this object: OFF_Id and both key ids are read by direct cast on every
 * call, while the remaining id and flag columns are read only when OAF_Id is not DBNull.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model {
    public class OrderAgreementAttachmentFileType : ModelBase {
        public int OAF_OAG_Id { get; set; }
        public int OAF_FFT_Id { get; set; }
        public int OAF_REP_Id { get; set; }
        public int OAF_ECF_Id { get; set; }
        public bool OAF_FreightBillNumberAsFileName { get; set; }
        public bool OAF_ExternalIdAsFileName { get; set; }
        public bool OAF_NoExport { get; set; }
        public bool OAF_CreatePod { get; set; }
        public bool OAF_NoPodImage { get; set; }
        /// <summary>
        /// Forwards to the inherited IsDefault, so both names read and write one value.
        /// </summary>
        public bool OAF_Default { get { return IsDefault; } set { IsDefault = value; } }

        public void Load(DataRow dr) {
            OFF_Id = (int)dr["OFF_Id"];
            OAF_OAG_Id = (int)dr["OAF_OAG_Id"];
            OAF_FFT_Id = (int)dr["OAF_FFT_Id"];
            // With a DBNull OAF_Id, the fields below are not touched and keep what they held
            // before; on a new instance those are the type defaults.
            if (dr["OAF_Id"] != DBNull.Value) {
                OAF_REP_Id = Util.CheckForNullInteger(dr["OAF_REP_Id"]);
                OAF_ECF_Id = Util.CheckForNullInteger(dr["OAF_ECF_Id"]);
                OAF_FreightBillNumberAsFileName = Util.CheckForNullBool(dr["OAF_FreightBillNumberAsFileName"]);
                OAF_ExternalIdAsFileName = Util.CheckForNullBool(dr["OAF_ExternalIdAsFileName"]);
                OAF_NoExport = Util.CheckForNullBool(dr["OAF_NoExport"]);
                OAF_CreatePod = Util.CheckForNullBool(dr["OAF_CreatePod"]);
                OAF_NoPodImage = Util.CheckForNullBool(dr["OAF_NoPodImage"]);
                OAF_Default = Util.CheckForNullBool(dr["OAF_Default"]);
            }
        }
    }
}
