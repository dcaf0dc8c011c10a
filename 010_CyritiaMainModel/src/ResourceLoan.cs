/*
 * Holds one resource loan: linked ids, value, interest rate, down-payment count and optional
 * amount, a NodaTime start date and a list of loan log entries. A new loan starts with empty
 * texts, today's date from Time.TodayLocalDate and an empty log list. LoadAsSearchResult reads the
 * list columns, and Load calls it and then adds the rest; neither fills ResourceLoanLogs.
 */
namespace Cyritia.Main.Model;

using System;
using System.Data;
using Cyritia.Main.Utility;
using NodaTime;
using System.Collections.Generic;


public class ResourceLoan : ModelBase
{
    #region Properties

    public int RLO_Id { get; set; }
    public int RLO_SCO_Id { get; set; }
    public int RLO_SUP_Id { get; set; }
    public int RLO_EMP_Id { get; set; }
    public int RLO_VHC_Id { get; set; }
    public int RLO_BAT_Id_DownPayment { get; set; }
    public int RLO_BAT_Id_Interest { get; set; }
    public int RLO_REG_Id { get; set; }
    public String? RLO_Descr { get; set; }
    public String? RLO_ResourceName { get; set; }
    public decimal RLO_Value { get; set; }
    public decimal RLO_InterestRate { get; set; }
    public int RLO_DownPaymentCount { get; set; }
    public decimal? RLO_DownPaymentAmount { get; set; }
    public LocalDate RLO_StartDate { get; set; }
    public List<ResourceLoanLog> ResourceLoanLogs { get; set; }

    #endregion
      
    #region Constructor

    public ResourceLoan()
    {
        RLO_Descr = String.Empty;
        RLO_ResourceName = String.Empty;
        RLO_StartDate = Time.TodayLocalDate;
        ResourceLoanLogs = new List<ResourceLoanLog>();
    }

    #endregion

    #region Load methods

    // Summary:
    //     Loads information into an existing resource loan object from a data row.
    // Parameters:
    //   dr:
    //     Data row cotaining the information from the database table.
    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        RLO_Id = (int)dr["RLO_Id"];
        // The resource name comes from a column called ResourceName, without the RLO_ prefix, so
        // the row must contain that column or the indexer throws ArgumentException.
        RLO_ResourceName = dr["ResourceName"].CheckForNullableString();
        RLO_Descr = dr["RLO_Descr"].CheckForNullableString();
        RLO_DownPaymentCount = (int)dr["RLO_DownPaymentCount"];
    }

    // Summary:
    //     Loads information into an existing resource loan object from a data row.
    // Parameters:
    //   dr:
    //     Data row cotaining the information from the database table.
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        RLO_SCO_Id = dr["RLO_SCO_Id"].CheckForNullInteger();
        RLO_SUP_Id = dr["RLO_SUP_Id"].CheckForNullInteger();
        RLO_EMP_Id = dr["RLO_EMP_Id"].CheckForNullInteger();
        RLO_VHC_Id = dr["RLO_VHC_Id"].CheckForNullInteger();
        // The two BAT ids are cast directly while the other ids use CheckForNullInteger, so only
        // the latter accept DBNull; a DBNull here throws InvalidCastException.
        RLO_BAT_Id_DownPayment = (int)dr["RLO_BAT_Id_DownPayment"];
        RLO_BAT_Id_Interest = (int)dr["RLO_BAT_Id_Interest"];
        RLO_REG_Id = dr["RLO_REG_Id"].CheckForNullInteger();
        RLO_Value = (decimal)dr["RLO_Value"];
        RLO_InterestRate = (decimal)dr["RLO_InterestRate"];
        RLO_DownPaymentAmount = dr["RLO_DownPaymentAmount"].CheckForNullableDecimal();
        // The row value replaces the constructor's default of today; what a DBNull yields depends
        // on CheckForNullLocalDate.
        RLO_StartDate = dr["RLO_StartDate"].CheckForNullLocalDate();
    }

    #endregion
}
