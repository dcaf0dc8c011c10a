/*
 * Models one manual invoice row with its header, item and tax ids, a description, a quantity, unit
 * prices, amounts and tax in Standard and Customer form, and a tax rate. The constructor sets a
 * default quantity and customer price. LoadAsSearchResult reads only the ids, and Load reads every
 * column after it.
 */
using System.Data;

using Cyritia.Main.Utility;

using System.Text.Json.Serialization;

namespace Cyritia.Main.Model;

#nullable enable

public class InvoiceRowManual : ModelBase
{

    #region Public properties

    public int IRM_Id { get; set; }
    public int IRM_INH_Id { get; set; }
    public int IRM_INI_Id { get; set; }
    public int IRM_TAX_Id { get; set; }

    /// <summary>
    /// The constructor sets this to empty, but Load casts it directly, so a DBNull in the row
    /// throws.
    /// </summary>
    public string IRM_Descr { get; set; }

    //
    // Standard
    //
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public decimal IRM_UnitQuantity { get; set; }
    public decimal IRM_UnitPrice_Standard { get; set; }

    //
    // Customer
    //
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public decimal IRM_UnitPrice_Customer { get; set; }
    public decimal IRM_Amount_Standard { get; set; }
    public decimal IRM_Amount_Customer { get; set; }
    public decimal IRM_Tax_Standard { get; set; }
    public decimal IRM_Tax_Customer { get; set; }
    /// <summary>
    /// Stored as read. The class does not derive amounts or tax from quantity, price or rate.
    /// </summary>
    public decimal IRM_TaxRate { get; set; }

    #endregion


    #region Constructor methods

    /// <summary>
    /// IRM_UnitQuantity and IRM_UnitPrice_Customer start at 1 and carry JsonIgnoreCondition.Never.
    /// They are therefore written even at 0, so a deserialized row keeps a stored 0 instead of
    /// getting the constructor's 1.
    /// </summary>
    public InvoiceRowManual() : base()
    {
        // Database
        this.IRM_Descr = string.Empty;

        this.IRM_UnitQuantity = 1;
        this.IRM_UnitPrice_Customer = 1;
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.IRM_Id = (int)dr["IRM_Id"];
    }

    /// <summary>
    /// Only IRM_INI_Id and IRM_TAX_Id use the null-checking helper. Every decimal is cast directly
    /// and must be non-null.
    /// </summary>
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);

        this.IRM_INH_Id = (int)dr["IRM_INH_Id"];
        this.IRM_INI_Id = Util.CheckForNullInteger(dr["IRM_INI_Id"]);
        this.IRM_TAX_Id = Util.CheckForNullInteger(dr["IRM_TAX_Id"]);
        this.IRM_Descr = (string)dr["IRM_Descr"];

        this.IRM_UnitQuantity = (decimal)dr["IRM_UnitQuantity"];
        this.IRM_UnitPrice_Standard = (decimal)dr["IRM_UnitPrice_Standard"];

        this.IRM_UnitPrice_Customer = (decimal)dr["IRM_UnitPrice_Customer"];
        this.IRM_Amount_Standard = (decimal)dr["IRM_Amount_Standard"];
        this.IRM_Amount_Customer = (decimal)dr["IRM_Amount_Customer"];
        this.IRM_Tax_Standard = (decimal)dr["IRM_Tax_Standard"];
        this.IRM_Tax_Customer = (decimal)dr["IRM_Tax_Customer"];
        this.IRM_TaxRate = (decimal)dr["IRM_TaxRate"];
    }

    #endregion

}

#nullable restore
