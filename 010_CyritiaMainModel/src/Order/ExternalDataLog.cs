/*
 * Mirrors one logged external data message: type, transport, file name, message and package ids,
 * retry and order counts, flags for import, errors, warnings and response sent, and the log time.
 * Load fills it from a DataRow that must also carry EDR_, SYA_ and FSF_ columns alongside the EDL_
 * ones; a missing column makes the DataRow indexer throw. Nothing is computed here; every property
 * is copied from the row.
 */
namespace Cyritia.Main.Model.Order;

using System;
using System.Data;
using Utility;

public class ExternalDataLog : OrderModelBase
{
    public override int Id
    {
        get { return EDL_Id; }
        set { EDL_Id = value; }
    }

    public int EDL_Id { get; set; }
    public int EDL_EDT_Id { get; set; }
    public int EDL_DEL_Id { get; set; }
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
    public string EDL_PackageId { get; set; }
    public string EDL_Message { get; set; }
    public bool EDL_Import { get; set; }
    public bool EDL_Errors { get; set; }
    public bool EDL_Warnings { get; set; }
    public bool EDL_ResponseSent { get; set; }
    public DateTime EDL_Time { get; set; }
    /// <summary>
    /// These EDR_, SYA_ and FSF_ properties are not EDL_ columns. They hold values the same row
    /// supplies under other prefixes.
    /// </summary>
    public bool EDR_Failed { get; set; }
    public DateTime? EDR_HandledTime { get; set; }
    public DateTime? EDR_CreateTime { get; set; }
    public int EDR_Count { get; set; }
    public bool SYA_IsCopy { get; set; }
    public int SYA_EDL_Id_Resend { get; set; }
    public string FSF_OriginalFileName { get; set; }
    public string FSF_OriginalFileName_StandardXml { get; set; }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        EDL_Id = (int)dr["EDL_Id"];
        // The six link ids use Util.CheckForNullInteger. RetryCount and OrderCount are cast
        // directly, so they must be present and non-null.
        EDL_EDT_Id = Util.CheckForNullInteger(dr["EDL_EDT_Id"]);
        EDL_DEL_Id = Util.CheckForNullInteger(dr["EDL_DEL_Id"]);
        EDL_FSF_Id = Util.CheckForNullInteger(dr["EDL_FSF_Id"]);
        EDL_FSF_Id_StandardXml = Util.CheckForNullInteger(dr["EDL_FSF_Id_StandardXml"]);
        EDL_SYA_Id = Util.CheckForNullInteger(dr["EDL_SYA_Id"]);
        EDL_EDR_Id = Util.CheckForNullInteger(dr["EDL_EDR_Id"]);
        EDL_RetryCount = (int)dr["EDL_RetryCount"];
        EDL_OrderCount = (int)dr["EDL_OrderCount"];
        // ToString turns a DBNull column into an empty string, so these six text fields are never
        // null after Load. The file names below use as string and behave differently.
        EDL_MessageType = dr["EDL_MessageType"].ToString();
        EDL_TransportName = dr["EDL_TransportName"].ToString();
        EDL_Filename = dr["EDL_Filename"].ToString();
        EDL_MessageId = dr["EDL_MessageId"].ToString();
        EDL_PackageId = dr["EDL_PackageId"].ToString();
        EDL_Message = dr["EDL_Message"].ToString();
        EDL_Import = (bool)dr["EDL_Import"];
        EDL_Errors = (bool)dr["EDL_Errors"];
        EDL_Warnings = (bool)dr["EDL_Warnings"];
        EDL_ResponseSent = (bool)dr["EDL_ResponseSent"];
        EDL_Time = (DateTime)dr["EDL_Time"];
        // EDR_Count and SYA_EDL_Id_Resend are cast directly, so the row needs a non-null integer
        // in each. The two EDR_ times go through the nullable date helper.
        EDR_Failed = (bool)dr["EDR_Failed"];
        EDR_HandledTime = Util.CheckForNullableDate(dr["EDR_HandledTime"]);
        EDR_CreateTime = Util.CheckForNullableDate(dr["EDR_CreateTime"]);
        EDR_Count = (int)dr["EDR_Count"];
        SYA_IsCopy = (bool)dr["SYA_IsCopy"];
        SYA_EDL_Id_Resend = (int)dr["SYA_EDL_Id_Resend"];
        // Both file names stay null when there is no stored file.
        FSF_OriginalFileName = dr["FSF_OriginalFileName"] as string;
        FSF_OriginalFileName_StandardXml = dr["FSF_OriginalFileName_StandardXml"] as string;
    }
}
