namespace Cyritia.Main.Model;

using System;
using System.Data;
using Cyritia.Main.Utility;


/// <summary>
/// Log entry that records a loan's value, rate and down payment terms at RLL_Date. RLL_ManualChange
/// marks whether the entry came from a manual edit.
/// </summary>
public class ResourceLoanLog : ModelBase
{
    #region Properties

    public int RLL_Id { get; set; }
    public int RLL_RLO_Id { get; set; }
    public int RLL_USR_Id { get; set; }
    public decimal RLL_Value { get; set; }
    public decimal RLL_InterestRate { get; set; }
    public int RLL_DownPaymentCount { get; set; }
    public DateTime RLL_Date { get; set; }
    public bool RLL_ManualChange { get; set; }
    public decimal? RLL_DownPaymentAmount { get; set; }

    #endregion
      
    #region Constructor

    public ResourceLoanLog()
    {
    }

    #endregion

    #region Load methods

    // Summary:
    //     Loads information into an existing resource loan log object from a data row.
    // Parameters:
    //   dr:
    //     Data row cotaining the information from the database table.
    public void LoadAsSearchResult(DataRow dr)
    {
        // The search-result load sets only the office id. Every other field keeps its default.
        OFF_Id = (int)dr["OFF_Id"];
    }

    // Summary:
    //     Loads information into an existing resource loan log object from a data row.
    // Parameters:
    //   dr:
    //     Data row cotaining the information from the database table.
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        // OFF_Id is set again here with the same value that LoadAsSearchResult already set.
        OFF_Id = (int)dr["OFF_Id"];
        RLL_Id = (int)dr["RLL_Id"];
        RLL_RLO_Id = (int)dr["RLL_RLO_Id"];
        // The user id is cast directly, so RLL_USR_Id must not be null.
        RLL_USR_Id = (int)dr["RLL_USR_Id"];
        RLL_Value = (decimal)dr["RLL_Value"];
        RLL_InterestRate = (decimal)dr["RLL_InterestRate"];
        RLL_DownPaymentCount = (int)dr["RLL_DownPaymentCount"];
        RLL_Date = (DateTime)dr["RLL_Date"];
        RLL_ManualChange = (bool)dr["RLL_ManualChange"];
        RLL_DownPaymentAmount = dr["RLL_DownPaymentAmount"].CheckForNullableDecimal();
    }

    #endregion
}
