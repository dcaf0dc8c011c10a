/*
 * Maps a damage reason row into a cache item. Both the row constructor and Load go through
 * LoadAsSearchResult, which sets the inherited id, name, order and active flag plus the DAR_
 * properties. Every column is cast directly, so none may be DBNull or hold another boxed type.
 */
using Cyritia.Main.Utility;

using System.Data;

namespace Cyritia.Main.Model.Cache;

public class DamageReason : CacheItemModelBase
{

    public string? DAR_Descr { get; set; }
    public bool DAR_AvailableInMobileDevice { get; set; }
    public bool DAR_AvailableInTerminalApp { get; set; }
    public DateTime DAR_Changed { get; set; }


    public DamageReason() : base() { }

    public DamageReason(DataRow dr) : base()
    {
        Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["DAR_Id"];
        this.Name = (string)dr["DAR_Name"];
        this.DAR_Descr = (string)dr["DAR_Descr"];
        this.DAR_AvailableInMobileDevice = (bool)dr["DAR_AvailableInMobileDevice"];
        this.DAR_AvailableInTerminalApp = (bool)dr["DAR_AvailableInTerminalApp"];
        this.Order = (int)dr["DAR_Order"];
        this.IsActive = (bool)dr["DAR_Active"];
        this.DAR_Changed = (DateTime)dr["DAR_Changed"];
    }

    public new void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }


}
