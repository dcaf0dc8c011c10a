/*
 * Models a payment condition: a day count, an option to count from month end, a sort order and
 * active and default flags stored on ModelBase. Load reads the day settings after the
 * search-result fields. IPC_Order is read by neither method.
 */
using System.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

#nullable enable

public class InvoicePaymentCondition : ModelBase
{

    #region Public properties

    public int IPC_Id { get; set; }
    public string IPC_Name { get; set; }
    public int IPC_Days { get; set; }
    public int IPC_Order { get; set; }
    /// <summary>
    /// Stored as read from the row. No date arithmetic is done in this class.
    /// </summary>
    public bool IPC_CountFromLastDayOfMonth { get; set; }

    /// <summary>
    /// Both flags forward to ModelBase, and a new condition starts active.
    /// </summary>
    public bool IPC_Active
    {
        get => this.IsActive;
        set => this.IsActive = value;
    }

    public bool IPC_Default
    {
        get => this.IsDefault;
        set => this.IsDefault = value;
    }

    #endregion


    #region Constructor methods

    public InvoicePaymentCondition() : base()
    {
        this.IPC_Name = string.Empty;

        this.IsActive = true;
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];

        this.IPC_Id = (int)dr["IPC_Id"];
        this.IPC_Name = (string)dr["IPC_Name"];
        this.IPC_Active = (bool)dr["IPC_Active"];
        this.IPC_Default = (bool)dr["IPC_Default"];
    }

    /// <summary>
    /// Reads id, name and flags through LoadAsSearchResult, then the day count and the month-end
    /// option.
    /// </summary>
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);

        this.IPC_Days = (int)dr["IPC_Days"];
        this.IPC_CountFromLastDayOfMonth = (bool)dr["IPC_CountFromLastDayOfMonth"];
    }

    #endregion
}

#nullable restore
