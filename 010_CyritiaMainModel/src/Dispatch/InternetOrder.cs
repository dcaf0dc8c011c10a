/*
 * Combines IOR_ columns, DEL_ columns and CUS_Name read from the same DataRow. LoadAsSearchResult
 * reads only OFF_Id, and Load calls it before reading the rest. Every DEL_ id and IOR_USR_Id may
 * be null in the row, while IOR_Id, IOR_DEL_Id, CUS_Name and IOR_Update are cast directly and must
 * be present.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class InternetOrder : ModelBase
{
    public int IOR_Id { get; set; }
    public int IOR_DEL_Id { get; set; }
    public int IOR_USR_Id { get; set; }
    public bool IOR_Update { get; set; }
    public int DEL_DCT_Id { get; set; }
    public int DEL_REG_Id { get; set; }
    public int DEL_CUS_Id { get; set; }
    public int DEL_STS_Id { get; set; }
    public int DEL_PST_Id { get; set; }
    public int DEL_PVT_Id { get; set; }
    public string CUS_Name { get; set; }

    /// <summary>
    /// Nothing here initializes CUS_Name, so a new instance holds null there until Load runs.
    /// </summary>
    public InternetOrder() { }

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        OFF_Id = (int)dr["OFF_Id"];
        IOR_Id = (int)dr["IOR_Id"];
        IOR_DEL_Id = (int)dr["IOR_DEL_Id"];
        IOR_USR_Id = Util.CheckForNullInteger(dr["IOR_USR_Id"]);
        DEL_DCT_Id = Util.CheckForNullInteger(dr["DEL_DCT_Id"]);
        DEL_REG_Id = Util.CheckForNullInteger(dr["DEL_REG_Id"]);
        DEL_CUS_Id = Util.CheckForNullInteger(dr["DEL_CUS_Id"]);
        DEL_STS_Id = Util.CheckForNullInteger(dr["DEL_STS_Id"]);
        DEL_PST_Id = Util.CheckForNullInteger(dr["DEL_PST_Id"]);
        DEL_PVT_Id = Util.CheckForNullInteger(dr["DEL_PVT_Id"]);
        CUS_Name = (string)dr["CUS_Name"];
        IOR_Update = (bool)dr["IOR_Update"];
    }
}
