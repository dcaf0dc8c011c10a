/*
 * Holds one external data response record loaded from a DataRow. Load casts OFF_Id, ERE_Id and
 * ERE_ERT_Id directly, so those columns must be non-null. The other ids go through
 * Util.CheckForNullInteger, and the text columns go through ToString, which yields an empty string
 * for DBNull.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class ExternalDataResponse : ModelBase
    {
        public int ERE_Id { get; set; }
        public int ERE_ERT_Id { get; set; }
        public int ERE_EMT_Id { get; set; }
        public int ERE_DEL_Id { get; set; }
        public int ERE_CUS_Id { get; set; }
        public int ERE_MessageId { get; set; }
        public string ERE_ExternalId { get; set; }
        public string ERE_ExternalSubId { get; set; }
        public string ERE_FreightBill { get; set; }
        public string ERE_PackageId { get; set; }
        public string ERE_ErrorMessage { get; set; }
        public string ERE_WarningMessage { get; set; }
        public string ERE_GuidReceiver { get; set; }

        public ExternalDataResponse()
        {
        }

        public void Load(DataRow dr)
        {
            base.OFF_Id = (int) dr["OFF_Id"];
            ERE_Id = (int)dr["ERE_Id"];
            ERE_ERT_Id = (int)dr["ERE_ERT_Id"];
            ERE_EMT_Id = Util.CheckForNullInteger(dr["ERE_EMT_Id"]);
            ERE_DEL_Id = Util.CheckForNullInteger(dr["ERE_DEL_Id"]);
            ERE_CUS_Id = Util.CheckForNullInteger(dr["ERE_CUS_Id"]);
            ERE_MessageId = Util.CheckForNullInteger(dr["ERE_MessageId"]);
            ERE_ExternalId = dr["ERE_ExternalId"].ToString();
            ERE_ExternalSubId = dr["ERE_ExternalSubId"].ToString();
            ERE_FreightBill = dr["ERE_FreightBill"].ToString();
            ERE_PackageId = dr["ERE_PackageId"].ToString();
            ERE_ErrorMessage = dr["ERE_ErrorMessage"].ToString();
            ERE_WarningMessage = dr["ERE_WarningMessage"].ToString();
            // ERE_GuidReceiver alone uses Util.CheckForNullString instead of ToString, so what it
            // holds for DBNull depends on that helper rather than on the empty-string result of
            // the lines above.
            ERE_GuidReceiver = Util.CheckForNullString(dr["ERE_GuidReceiver"]);
        }
    }
}
