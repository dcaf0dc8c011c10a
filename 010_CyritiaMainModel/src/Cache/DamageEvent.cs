/*
 * Maps a damage event row into a cache item through Load, which forwards to LoadAsSearchResult;
 * the row constructor uses the same path. The id, name, order and active flag go into inherited
 * members. The description, the DAE_Changed timestamp and three flags go into the properties
 * declared here.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Cache;

public class DamageEvent : CacheItemModelBase
{

    public string? DAE_Descr { get; set; }
    public DateTime DAE_Changed { get; set; }
    public bool DAE_ForceReason { get; set; }
    public bool DAE_AvailableInMobileDevice { get; set; }
    public bool DAE_AvailableInTerminalApp { get; set; }


    public DamageEvent() : base() { }

    public DamageEvent(DataRow dr) : base()
    {
        Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["DAE_Id"];
        this.Name = (string)dr["DAE_Name"];
        this.DAE_Descr = (string)dr["DAE_Descr"];
        this.Order = (int)dr["DAE_Order"];
        this.IsActive = (bool)dr["DAE_Active"];
        // The timestamp is unboxed directly, so DAE_Changed must hold a DateTime; a DBNull throws
        // InvalidCastException.
        this.DAE_Changed = (DateTime)dr["DAE_Changed"];
        this.DAE_ForceReason = (bool)dr["DAE_ForceReason"];
        this.DAE_AvailableInMobileDevice = (bool)dr["DAE_AvailableInMobileDevice"];
        this.DAE_AvailableInTerminalApp = (bool)dr["DAE_AvailableInTerminalApp"];
    }

    public new void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }


}
