/*
 * Maps a row holding only MRT_Id and MRT_Name onto the inherited Id and Name. Load and the row
 * constructor run LoadAsSearchResult.
 */
namespace Cyritia.Main.Model.Cache;

using System.Data;

using Cyritia.Main.Utility;

public class MasterResourceType : CacheItemModelBase
{

    #region Methods
    public MasterResourceType() { }
    public MasterResourceType(DataRow dr)
    {
        this.Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.Id = (int)dr["MRT_Id"];
        this.Name = (string)dr["MRT_Name"];
    }

    public void Load(DataRow dr)
    {
        this.LoadAsSearchResult(dr);
    }
    #endregion
}
