/*
 * Describes a price zone collection. LoadAsSearchResult reads the identity, name and default and
 * active flags. Load calls it first and then adds the two foreign-key ids through
 * CheckForNullInteger.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

public class PriceZoneCollection : ModelBase
{
    public int     PZC_Id      { get; set; }
    public int     PZC_SEL_Id  { get; set; }
    public int     PZC_GZC_Id  { get; set; }
    public int     PZC_TCO_Id  { get; set; }
    public int     PZC_Order   { get; set; }
    public string  PZC_Name    { get; set; }

    /// <summary>
    /// The name starts as an empty string, and a new collection starts active.
    /// </summary>
    public PriceZoneCollection()
    {
        PZC_Name = string.Empty;
        IsActive          = true;
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id    = (int)dr["OFF_Id"];
        PZC_Id    = (int)dr["PZC_Id"];
        PZC_SEL_Id = (int)dr["PZC_SEL_Id"];
        PZC_Name   = (string)dr["PZC_Name"];
        IsDefault  = (bool)dr["PZC_Default"];
        IsActive   = (bool)dr["PZC_Active"];
    }

    /// <summary>
    /// PZC_Order is set by neither loader, so it keeps whatever value it already had.
    /// </summary>
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        PZC_GZC_Id = Util.CheckForNullInteger(dr["PZC_GZC_Id"]);
        PZC_TCO_Id = Util.CheckForNullInteger(dr["PZC_TCO_Id"]);
    }
}
