/*
 * Reads a message row. Its five ids go through Util.CheckForNullInteger rather than direct casts;
 * only OFF_Id is cast directly. The constructor marks a new message active, and Load leaves
 * IsActive as it is.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

public class Message : ModelBase
{
    public int MES_Id { get; set; }
    public int MES_MEG_Id { get; set; }
    public int MES_PST_Id { get; set; }
    public int MES_MET_Id { get; set; }
    public int MES_REP_Id { get; set; }

  
    public Message()
    {
        IsActive = true;
    }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        MES_Id = Util.CheckForNullInteger(dr["MES_Id"]);
        MES_MEG_Id = Util.CheckForNullInteger(dr["MES_MEG_Id"]);
        MES_PST_Id = Util.CheckForNullInteger(dr["MES_PST_Id"]);
        MES_MET_Id = Util.CheckForNullInteger(dr["MES_MET_Id"]);
        MES_REP_Id = Util.CheckForNullInteger(dr["MES_REP_Id"]);
    }
}
