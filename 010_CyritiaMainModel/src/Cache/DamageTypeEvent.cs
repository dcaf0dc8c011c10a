/*
 * Loads a row pairing DTE_DAT_Id and DTE_DAE_Id, which carry the same prefixes that DamageType and
 * DamageEvent read their own Id from. Construction from a row runs Load and then
 * LoadAsSearchResult. Both id columns are cast directly, so neither may be DBNull.
 */
using Cyritia.Main.Utility;

using System.Data;

namespace Cyritia.Main.Model.Cache;

public class DamageTypeEvent : CacheItemModelBase
{

    public int DTE_DAT_Id { get; set; }
    public int DTE_DAE_Id { get; set; }
    public DateTime DTE_Changed { get; set; }


    public DamageTypeEvent() : base() { }

    public DamageTypeEvent(DataRow dr) : base()
    {
        Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["DTE_Id"];
        this.DTE_DAT_Id = (int)dr["DTE_DAT_Id"];
        this.DTE_DAE_Id = (int)dr["DTE_DAE_Id"];
        this.DTE_Changed = (DateTime)dr["DTE_Changed"];
    }

    public new void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }


}
