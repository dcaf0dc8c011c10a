/*
 * Loads a dangerous goods setting row into the inherited OFF_Id, id, name, default and active
 * members only, through Load forwarding to LoadAsSearchResult. Each column is cast directly.
 */
using Cyritia.Main.Utility;

using System.Data;

namespace Cyritia.Main.Model.Cache;



public class DangerousGoodsSetting : CacheItemModelBase
{

    public DangerousGoodsSetting() : base() { }

    public DangerousGoodsSetting(DataRow dr) : base()
    {
        Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["DGS_Id"];
        Name = (string)dr["DGS_Name"];
        this.IsDefault = (bool)dr["DGS_Default"];
        this.IsActive = (bool)dr["DGS_Active"];
    }

    public new void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }


}
