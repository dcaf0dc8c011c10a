/*
 * Reads one logged message exchange from a data row: the sender, receiver, subject, body, log
 * time, attachment flag, result flag and error text. Every column is cast directly, so any DBNull
 * value throws InvalidCastException.
 */
using System;
using System.Data;

namespace Cyritia.Main.Model;

public class MessageProxyLog : ModelBase
{
    public int MPL_Id { get; set; }
    public string MPL_Sender { get; set; }
    public string MPL_Receiver { get; set; }
    public string MPL_Subject { get; set; }
    public string MPL_Body { get; set; }
    public DateTime MPL_LogTime { get; set; }
    public bool MPL_HasAttachments { get; set; }
    public bool MPL_ResultOk { get; set; }
    public string MPL_ErrorMessage { get; set; }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        MPL_Id = (int)dr["MPL_Id"];
        MPL_Sender = (string)dr["MPL_Sender"];
        MPL_Receiver = (string)dr["MPL_Receiver"];
        MPL_Subject = (string)dr["MPL_Subject"];
        MPL_Body = (string)dr["MPL_Body"];
        MPL_LogTime = (DateTime)dr["MPL_LogTime"];
        MPL_HasAttachments = (bool)dr["MPL_HasAttachments"];
        MPL_ResultOk = (bool)dr["MPL_ResultOk"];
        // The error text is read with a direct string cast like the other columns, so this column
        // must hold a string even when MPL_ResultOk is true.
        MPL_ErrorMessage = (string)dr["MPL_ErrorMessage"];
    }
}
