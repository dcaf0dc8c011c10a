/*
 * Models an invoice item with tax, account and related ids, a sort order and active status.
 * LoadAsSearchResult reads the name, id and flag; Load adds the rest on top. AccountingRules is
 * never loaded here.
 */
using System.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

#nullable enable

public class InvoiceItem : ModelBase
{

    #region Public properties

    public int INI_Id { get; set; }
    public int INI_TAX_Id { get; set; }
    public int INI_ACC_Id { get; set; }
    public int INI_CCP_Id { get; set; }
    public int INI_Order { get; set; }
    public string INI_Name { get; set; }
    public string? INI_Descr { get; set; }

    /// <summary>
    /// Neither load method sets this property, so it stays null unless a caller assigns it.
    /// </summary>
    public AccountingRuleGroup? AccountingRules { get; set; }

    /// <summary>
    /// Reads and writes IsActive from ModelBase, so INI_Active and IsActive always agree.
    /// </summary>
    public bool INI_Active
    {
        get => this.IsActive;
        set => this.IsActive = value;
    }

    #endregion


    #region Constructor methods

    public InvoiceItem() : base()
    {
        this.INI_Name = string.Empty;
        this.INI_Descr = string.Empty;
        this.IsActive = true;
        this.INI_Active = true;
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.INI_Name = (string)dr["INI_Name"];
        this.INI_Id = (int)dr["INI_Id"];
        this.INI_Active = (bool)dr["INI_Active"];
    }

    /// <summary>
    /// Depends on LoadAsSearchResult for name, id and active flag. The three ids may be DBNull and
    /// go through the helper; INI_Order and INI_Descr are cast directly.
    /// </summary>
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        this.OFF_Id = (int)dr["OFF_Id"];
        this.INI_TAX_Id = Util.CheckForNullInteger(dr["INI_TAX_Id"]);
        this.INI_ACC_Id = Util.CheckForNullInteger(dr["INI_ACC_Id"]);
        this.INI_CCP_Id = Util.CheckForNullInteger(dr["INI_CCP_Id"]);
        this.INI_Order = (int)dr["INI_Order"];
        this.INI_Descr = (string)dr["INI_Descr"];
    }

    #endregion
}

#nullable restore
