/*
 * Maps a material site row. MAS_Active is only a view over the inherited IsActive, so setting
 * either changes both. Load and the row constructor run LoadAsSearchResult.
 */
namespace Cyritia.Main.Model.Cache;

using System;
using System.Data;

using Cyritia.Main.Utility;

public class MaterialSite : CacheItemModelBase
{
    public string MAS_Descr { get; set; }
    public string MAS_Code { get; set; }
    public DateTime MAS_Changed { get; set; }
    public bool MAS_Active { get { return this.IsActive; } set { this.IsActive = value; } }

    #region Methods
    public MaterialSite()
    {

    }

    public MaterialSite(DataRow dr)
    {
        Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["MAS_Id"];
        // These strings use ToString() instead of a cast, so a DBNull column becomes an empty
        // string rather than throwing.
        this.Name = dr["MAS_Name"].ToString();
        this.MAS_Descr = dr["MAS_Descr"].ToString();
        this.MAS_Code = dr["MAS_Code"].ToString();
        this.MAS_Changed = (DateTime)dr["MAS_Changed"];
        this.MAS_Active = (bool)dr["MAS_Active"];
    }

    public void Load(DataRow dr)
    {
        this.LoadAsSearchResult(dr);
    }
    #endregion
}
