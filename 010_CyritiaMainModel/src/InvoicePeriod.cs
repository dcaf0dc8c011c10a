/*
 * Models one invoice period with its type, series, user and region ids, a period number, creation
 * and coverage dates, a completion flag and three figures supplied by the query. The class has
 * only a Load method and no constructor, so an unloaded instance has default dates and zero
 * amounts.
 */
using System;
using System.Data;

using NodaTime;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

#nullable enable

public class InvoicePeriod : ModelBase
{

    #region Public properties

    public int INP_Id { get; set; }
    public int INP_IPT_Id { get; set; }
    public int INP_INS_Id { get; set; }
    public int INP_USR_Id { get; set; }
    public int INP_USR_Id_ClosedBy { get; set; }
    public int INP_REG_Id { get; set; }
    public int INP_PeriodNo { get; set; }

    /// <summary>
    /// All three dates are non-nullable LocalDate values, read through Util.CheckForNullLocalDate.
    /// </summary>
    public LocalDate INP_CreateDate { get; set; }
    public LocalDate INP_InvoiceFromDate { get; set; }
    public LocalDate INP_InvoiceUntilDate { get; set; }

    public bool INP_Complete { get; set; }

    /// <summary>
    /// Turnover, Payable and InvalidCount are not INP_ columns. They are read as-is from the row,
    /// so the query must return them; the class computes none of them.
    /// </summary>
    public decimal Turnover { get; set; }
    public decimal Payable { get; set; }

    public int InvalidCount { get; set; }

    #endregion


    #region Public methods

    /// <summary>
    /// Reads every column directly, with no search-result split. Only INP_USR_Id_ClosedBy and
    /// INP_REG_Id go through the null-checking helper.
    /// </summary>
    public void Load(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.INP_Id = (int)dr["INP_Id"];
        this.INP_IPT_Id = (int)dr["INP_IPT_Id"];
        this.INP_INS_Id = (int)dr["INP_INS_Id"];
        this.INP_USR_Id = (int)dr["INP_USR_Id"];
        this.INP_USR_Id_ClosedBy = Util.CheckForNullInteger(dr["INP_USR_Id_ClosedBy"]);
        this.INP_REG_Id = Util.CheckForNullInteger(dr["INP_REG_Id"]);
        this.INP_USR_Id = (int)dr["INP_USR_Id"];
        this.INP_PeriodNo = (int)dr["INP_PeriodNo"];
        this.INP_CreateDate = Util.CheckForNullLocalDate(dr["INP_CreateDate"]);
        this.INP_InvoiceFromDate = Util.CheckForNullLocalDate(dr["INP_InvoiceFromDate"]);
        this.INP_InvoiceUntilDate = Util.CheckForNullLocalDate(dr["INP_InvoiceUntilDate"]);
        // Convert.ToBoolean accepts a bool or a numeric value (nonzero becomes true), unlike the
        // direct bool casts used elsewhere.
        this.INP_Complete = Convert.ToBoolean(dr["INP_Complete"]);
        this.Turnover = (decimal)dr["Turnover"];
        this.Payable = (decimal)dr["Payable"];
        this.InvalidCount = (int)dr["InvalidCount"];
    }

    #endregion
}

#nullable restore
