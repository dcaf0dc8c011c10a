/*
 * Models a numbered series with a start and end number, a sort order and default and active flags.
 * The flags forward to the ModelBase properties. LoadAsSearchResult fills what a list needs, and
 * Load adds the description and the number range.
 */
using System.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

#nullable enable

public class InvoiceNumberSeries : ModelBase
{

    #region Public properties

    public int INS_Id { get; set; }

    public int INS_Order { get; set; }

    public string INS_Name { get; set; }

    public string? INS_Descr { get; set; }

    /// <summary>
    /// Both bounds are plain ints read directly in Load.
    /// </summary>
    public int INS_StartNo { get; set; }

    public int INS_EndNo { get; set; }



    /// <summary>
    /// INS_Default and INS_Active forward to IsDefault and IsActive, so the base flags and these
    /// names stay in step.
    /// </summary>
    public bool INS_Default
    {
        get => this.IsDefault;
        set => this.IsDefault = value;
    }

    public bool INS_Active
    {
        get => this.IsActive;
        set => this.IsActive = value;
    }

    #endregion


    #region Constructor methods

    public InvoiceNumberSeries() : base()
    {
        this.INS_Name = string.Empty;
        this.INS_Descr = string.Empty;
        this.IsActive = true;
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.INS_Default = (bool)dr["INS_Default"];
        this.INS_Active = (bool)dr["INS_Active"];
        this.INS_Name = (string)dr["INS_Name"];
        this.INS_Order = (int)dr["INS_Order"];
        this.INS_Id = (int)dr["INS_Id"];
    }

    /// <summary>
    /// The description and range are read only here, so a search-result instance keeps 0 for both
    /// bounds.
    /// </summary>
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        this.INS_Descr = (string)dr["INS_Descr"];
        this.INS_StartNo = (int)dr["INS_StartNo"];
        this.INS_EndNo = (int)dr["INS_EndNo"];
    }

    #endregion
}

#nullable restore
