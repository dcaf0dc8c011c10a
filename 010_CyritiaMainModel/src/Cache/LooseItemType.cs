/*
 * Maps a loose item type row onto a cache item, including the LIT_Changed timestamp. Load and the
 * row constructor run LoadAsSearchResult.
 */
namespace Cyritia.Main.Model.Cache;

using System;
using System.Data;

using Cyritia.Main.Utility;

public class LooseItemType : CacheItemModelBase
{
    public DateTime LIT_Changed { get; set; }

    #region Methods
    public LooseItemType() { }
    public LooseItemType(DataRow dr)
    {
        this.Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["LIT_Id"];
        this.Order = (int)dr["LIT_Order"];
        this.Name = (string)dr["LIT_Name"];
        this.IsActive = (bool)dr["LIT_Active"];
        // LIT_Changed is a direct DateTime cast, so the column must be non-null.
        this.LIT_Changed = (DateTime)dr["LIT_Changed"];
    }

    public void Load(DataRow dr)
    {
        this.LoadAsSearchResult(dr);
    }
    #endregion
}
