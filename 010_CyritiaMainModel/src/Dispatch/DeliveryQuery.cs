/*
 * Holds one DQU_ row with QUE, QUS and delivery ids and an external id string. LoadAsSearchResult
 * reads only OFF_Id, and Load calls it before reading the DQU_ columns.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class DeliveryQuery : ModelBase
{
    public int DQU_Id { get; set; }
    public int DQU_QUE_Id { get; set; }
    public int DQU_QUS_Id { get; set; }
    public int DQU_DEL_Id { get; set; }
    public string DQU_ExternalId { get; set; }

    public DeliveryQuery() : base()
    {
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        OFF_Id = (int)dr["OFF_Id"];
        DQU_Id = (int)dr["DQU_Id"];
        DQU_QUE_Id = (int)dr["DQU_QUE_Id"];
        // DQU_QUS_Id is the only column here read through Util.CheckForNullInteger, so it alone
        // may be DBNull. DQU_ExternalId is cast directly and must be non-null.
        DQU_QUS_Id = Util.CheckForNullInteger(dr["DQU_QUS_Id"]);
        DQU_DEL_Id = (int)dr["DQU_DEL_Id"];
        DQU_ExternalId = (string)dr["DQU_ExternalId"];
    }
}
