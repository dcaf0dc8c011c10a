/*
 * Maps a damage type row into a cache item. It adds a description, an alert text, three Force
 * flags, two availability flags and a change timestamp to the inherited id, name, order, default
 * and active members. Load forwards to LoadAsSearchResult, and the row constructor calls Load.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Cache;

public class DamageType : CacheItemModelBase
{


    public string? DAT_Descr { get; set; }
    public string? DAT_EmailAlert { get; set; }
    public bool DAT_ForceComment { get; set; }
    public bool DAT_ForceEvent { get; set; }
    public bool DAT_ForcePicture { get; set; }
    public bool DAT_AvailableInMobileDevice { get; set; }
    public bool DAT_AvailableInTerminalApp { get; set; }
    public DateTime DAT_Changed { get; set; }


    public DamageType() : base() { }

    public DamageType(DataRow dr) : base()
    {
        Load(dr);
    }

    /// <summary>
    /// No Util helper is used here, so each column, including DAT_EmailAlert and DAT_Changed, must
    /// be present and hold a value of the cast type. A DBNull makes the unboxing cast throw
    /// InvalidCastException.
    /// </summary>
    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["DAT_Id"];
        this.Name = (string)dr["DAT_Name"];
        this.DAT_Descr = (string)dr["DAT_Descr"];
        this.DAT_EmailAlert = (string)dr["DAT_EmailAlert"];
        this.DAT_ForceComment = (bool)dr["DAT_ForceComment"];
        this.DAT_ForceEvent = (bool)dr["DAT_ForceEvent"];
        this.DAT_ForcePicture = (bool)dr["DAT_ForcePicture"];
        this.DAT_AvailableInMobileDevice = (bool)dr["DAT_AvailableInMobileDevice"];
        this.DAT_AvailableInTerminalApp = (bool)dr["DAT_AvailableInTerminalApp"];

        this.Order = (int)dr["DAT_Order"];
        this.IsDefault = (bool)dr["DAT_Default"];
        this.IsActive = (bool)dr["DAT_Active"];
        this.DAT_Changed = (DateTime)dr["DAT_Changed"];
    }

    public new void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }


}
