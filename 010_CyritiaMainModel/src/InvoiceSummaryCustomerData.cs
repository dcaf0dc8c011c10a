/*
 * Models a per-customer invoice summary: customer id, code and name, invoice count, totals and
 * currency code. LoadAsSearchResult and Load do the same work, and IES_Ids is never read from the
 * row.
 */
using System.Collections.Generic;
using System.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

#nullable enable

public class InvoiceSummaryCustomerData : ModelBase
{

    #region Public properties

    public int CUS_Id { get; set; }
    public string CUS_CustomerCode { get; set; }
    public string CUS_Name { get; set; }

    public int InvoiceCount { get; set; }

    public decimal InvoiceAmount { get; set; }

    public decimal RemainingAmount { get; set; }

    public decimal TotalAdvance { get; set; }

    public string? CUR_Code { get; set; }

    /// <summary>
    /// Set to an empty list in the constructor. Load does not fill it, so it holds only what
    /// callers add.
    /// </summary>
    public List<int> IES_Ids { get; set; }

    #endregion


    #region Constructor methods

    public InvoiceSummaryCustomerData() : base()
    {
        this.IES_Ids = [];
        this.CUS_CustomerCode = string.Empty;
        this.CUS_Name = string.Empty;
        this.CUR_Code = string.Empty;
    }

    /// <summary>
    /// Delegates to Load, so a search-result row must carry every column the full load reads.
    /// </summary>
    public void LoadAsSearchResult(DataRow dr)
    {
        Load(dr);
    }

    public void Load(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.CUS_Id = (int)dr["CUS_Id"];
        this.CUS_CustomerCode = (string)dr["CUS_CustomerCode"];
        this.CUS_Name = (string)dr["CUS_Name"];
        this.InvoiceCount = (int)dr["InvoiceCount"];
        // The property names differ from their columns: InvoiceAmount comes from TotalPayAmount
        // and RemainingAmount from TotalRemaining.
        this.InvoiceAmount = (decimal)dr["TotalPayAmount"];
        this.TotalAdvance = (decimal)dr["TotalAdvance"];
        this.RemainingAmount = (decimal)dr["TotalRemaining"];
        this.CUR_Code = Util.CheckForNullString(dr["CUR_Code"]);
    }

    #endregion

}

#nullable restore
