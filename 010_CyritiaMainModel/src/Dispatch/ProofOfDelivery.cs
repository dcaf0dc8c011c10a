/*
 * Holds one proof-of-delivery record (signature, name, description, comment, package count and
 * timestamp) and fills it from a DataRow through Load. Load first calls LoadAsSearchResult to set
 * OFF_Id.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class ProofOfDelivery : ModelBase
{
    public int POD_Id { get; set; }
    public int POD_POT_Id { get; set; }
    public int POD_POT_Id_Sub { get; set; }
    public int POD_DEL_Id { get; set; }
    public int POD_SHI_Id { get; set; }
    public int? POD_PackageCount { get; set; }
    public string POD_Signature { get; set; }
    public string POD_Name { get; set; }
    public string POD_Descr { get; set; }
    public string POD_Comment { get; set; }
    public DateTime POD_DateTime { get; set; }

    public ProofOfDelivery()
    {
        // POD_Signature is not set here, so on a new, unloaded instance it is the only string
        // property that is null.
        POD_Name = string.Empty;
        POD_Descr = string.Empty;
        POD_Comment = string.Empty;
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int) dr["OFF_Id"];
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        OFF_Id = (int) dr["OFF_Id"];
        POD_Id = (int) dr["POD_Id"];
        POD_POT_Id = (int) dr["POD_POT_Id"];
        POD_POT_Id_Sub = Util.CheckForNullInteger(dr["POD_POT_Id_Sub"]);
        POD_DEL_Id = (int) dr["POD_DEL_Id"];
        POD_SHI_Id = Util.CheckForNullInteger(dr["POD_SHI_Id"]);
        // This is a direct cast, so the row must hold a DateTime. POD_PackageCount, on the next
        // line, goes through the nullable helper into an int? property, so it can represent a
        // missing count.
        POD_DateTime = (DateTime) dr["POD_DateTime"];
        POD_PackageCount = Util.CheckForNullableInteger(dr["POD_PackageCount"]);
        POD_Name = (string) dr["POD_Name"];
        POD_Descr = (string) dr["POD_Descr"];
        POD_Comment = (string) dr["POD_Comment"];
        POD_Signature = (string) dr["POD_Signature"];
    }
}
