/*
 * Models an interest-and-reminder-fee setting: a name, an interest value, a reminder fee and the
 * tax id for that fee. A short search-result load reads id, name and flags; the full Load reads
 * the rest after it.
 */
using NodaTime;

using Cyritia.Main.Utility;

using System.Data;

namespace Cyritia.Main.Model;

#nullable enable

public class InvoiceInterestRate : ModelBase
{

    #region Public properties

    public int IIR_Id { get; set; }
    public int IIR_TAX_Id_ReminderFee { get; set; }
    public string IIR_Name { get; set; }
    public string? IIR_Descr { get; set; }
    public decimal IIR_Interest { get; set; }
    public decimal IIR_ReminderFee { get; set; }

    /// <summary>
    /// Forwards to IsActive on ModelBase, so the IIR_ name and the base flag are the same value.
    /// </summary>
    public bool IIR_Active
    {
        get => this.IsActive;
        set => this.IsActive = value;
    }

    public bool IIR_Default
    {
        get => this.IsDefault;
        set => this.IsDefault = value;
    }

    #endregion


    #region Constructor methods

    /// <summary>
    /// A new rate starts active and with empty name and description. IIR_Default keeps whatever
    /// ModelBase gives IsDefault.
    /// </summary>
    public InvoiceInterestRate() : base()
    {
        this.IIR_Name = string.Empty;
        this.IIR_Descr = string.Empty;

        this.IsActive = true;
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];

        this.IIR_Id = (int)dr["IIR_Id"];
        this.IIR_Name = (string)dr["IIR_Name"];
        this.IIR_Active = (bool)dr["IIR_Active"];
        this.IIR_Default = (bool)dr["IIR_Default"];
    }

    /// <summary>
    /// Calls LoadAsSearchResult first, then adds the remaining columns. IIR_Descr is cast directly,
    /// so a DBNull there throws.
    /// </summary>
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);

        this.IIR_TAX_Id_ReminderFee = Util.CheckForNullInteger(dr["IIR_TAX_Id_ReminderFee"]);
        this.IIR_Descr = (string)dr["IIR_Descr"];
        this.IIR_Interest = (decimal)dr["IIR_Interest"];
        this.IIR_ReminderFee = (decimal)dr["IIR_ReminderFee"];
    }

    #endregion
}

#nullable restore
