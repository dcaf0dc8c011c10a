/*
 * Stores one reply to a query, with a nullable boolean answer and a string answer side by side,
 * filled from a DataRow by Load.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class QueryReply : ModelBase
{
    public int QUR_Id { get; set; }
    public int QUR_QUE_Id { get; set; }
    public int QUR_DEL_Id { get; set; }
    public bool? QUR_BooleanAnswer { get; set; }
    public string QUR_StringAnswer { get; set; }

    public QueryReply()
    {
        QUR_StringAnswer = string.Empty;
    }

    public static void LoadAsSearchResult(DataRow dr)
    {
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        OFF_Id = (int) dr["OFF_Id"];
        QUR_Id = (int) dr["QUR_Id"];
        QUR_QUE_Id = (int) dr["QUR_QUE_Id"];
        QUR_DEL_Id = (int) dr["QUR_DEL_Id"];
        // Both answers go through Util helpers. The three ids above are direct casts, which throw
        // InvalidCastException on DBNull.
        QUR_BooleanAnswer = Util.CheckForNullableBool(dr["QUR_BooleanAnswer"]);
        QUR_StringAnswer = Util.CheckForNullableString(dr["QUR_StringAnswer"]);
    }
}
