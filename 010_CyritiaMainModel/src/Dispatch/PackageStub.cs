/*
 * Maps one row of package columns onto a serializable model, and Load is the only member that
 * fills it, reading five columns by name.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class PackageStub : ModelBase
{
    public int PAC_Id { get; set; }
    public int PAC_DEL_Id { get; set; }
    public int PAC_LCA_Id { get; set; }
    public DateTime? PAC_MissingSince { get; set; }

    public PackageStub()
    {
    }

    public static void LoadAsSearchResult(DataRow dr)
    {
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        // Direct casts throw InvalidCastException on DBNull, so the OFF_Id and PAC_Id columns must
        // be non-null.
        OFF_Id = (int) dr["OFF_Id"];
        PAC_Id = (int) dr["PAC_Id"];
        PAC_DEL_Id = Util.CheckForNullInteger(dr["PAC_DEL_Id"]);
        PAC_LCA_Id = Util.CheckForNullInteger(dr["PAC_LCA_Id"]);
        PAC_MissingSince = Util.CheckForNullableDate(dr["PAC_MissingSince"]);
    }
}
