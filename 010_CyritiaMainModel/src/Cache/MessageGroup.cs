/*
 * Maps a message group row onto inherited members only: OFF_Id, Id, Name, Order, IsActive and
 * IsDefault, the last from an unprefixed IsDefault column. Load and the row constructor run
 * LoadAsSearchResult.
 */
namespace Cyritia.Main.Model.Cache;

using System.Data;

using Cyritia.Main.Utility;

public class MessageGroup : CacheItemModelBase
{

    #region Methods
    public MessageGroup() { }
    public MessageGroup(DataRow dr)
    {
        this.Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["MEG_Id"];
        this.Name = (string)dr["MEG_Name"];
        this.Order = (int)dr["MEG_Order"];
        this.IsActive = (bool)dr["MEG_Active"];
        this.IsDefault = (bool)dr["IsDefault"];
    }

    public void Load(DataRow dr)
    {
        this.LoadAsSearchResult(dr);
    }
    #endregion
}
