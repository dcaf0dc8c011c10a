namespace Cyritia.Main.Model;

using System;
using System.Data;
using System.Collections.Generic;
using Cyritia.Main.Utility;


/// <summary>
/// Report template. The histories list holds its saved versions and starts out empty.
/// </summary>
public class Report : ModelBase
{
    #region Attribute

    public List<ReportVersion> histories;

    #endregion

    #region Properties

    public int REP_Id { get; set; }
    public int REP_RET_Id { get; set; }
    public String REP_Name { get; set; }
    public String REP_Subject { get; set; }
    public String REP_Data { get; set; }
    public bool REP_EligiblePackageLabel { get; set; }
    public bool REP_EligibleFreightBill { get; set; }
    public bool REP_EligibleOrderList { get; set; }
    public bool REP_EligibleAssignmentList { get; set; }
    public bool REP_EligibleNotification { get; set; }
    public bool REP_ReducePdfFileSize { get; set; }
    public bool REP_Active
    {
        get
        {
            return IsActive;
        }
        set
        {
            IsActive = value;
        }
    }
    /// <summary>
    /// SortOrder is not read by either load method.
    /// </summary>
    public int SortOrder { get; set; }


    #endregion

    #region Constructor

    /// <summary>
    /// A new report starts out active, with empty text and every eligibility flag off.
    /// </summary>
    public Report()
    {
        REP_Name = String.Empty;
        REP_Data = String.Empty;
        REP_Subject = String.Empty;
        REP_EligiblePackageLabel = false;
        REP_EligibleFreightBill = false;
        REP_EligibleOrderList = false;
        REP_EligibleAssignmentList = false;
        REP_EligibleNotification = false;
        REP_ReducePdfFileSize = false;
        histories = new List<ReportVersion>();
        REP_Active = true;
    }

    #endregion
     
    #region Load methods

    // Summary:
    //     Loads information into an existing report object from a data row.
    // Parameters:
    //   dr:
    //     Data row cotaining the information from the database table.
    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        REP_Id = (int)dr["REP_Id"];
        // ToString on a DBNull column gives an empty string, not an exception. This differs from
        // the String casts used in other records.
        REP_Name = dr["REP_Name"].ToString();
        REP_Active = (bool)dr["REP_Active"];
    }

    // Summary:
    //     Loads information into an existing report object from a data row.
    // Parameters:
    //   dr:
    //     Data row cotaining the information from the database table.
    public void Load(DataRow dr)
    {
        // Load fills the search-result fields first and then the rest.
        LoadAsSearchResult(dr);
        REP_RET_Id = (int)dr["REP_RET_Id"];
        REP_Data = dr["REP_Data"].ToString();
        REP_Subject = dr["REP_Subject"].ToString();
        REP_EligiblePackageLabel = (bool)dr["REP_EligiblePackageLabel"];
        REP_EligibleFreightBill = (bool)dr["REP_EligibleFreightBill"];
        REP_EligibleOrderList = (bool)dr["REP_EligibleOrderList"];
        REP_EligibleAssignmentList = (bool)dr["REP_EligibleAssignmentList"];
        REP_EligibleNotification = (bool)dr["REP_EligibleNotification"];
        REP_ReducePdfFileSize = (bool)dr["REP_ReducePdfFileSize"];
    }

    #endregion
}

/// <summary>
/// Pairs a report id with a message id. It has no loading logic.
/// </summary>
public class ReportAndMessageId
{
    #region Properties

    public int REP_Id { get; set; }
    public int MES_Id { get; set; }

    #endregion
}

/// <summary>
/// One saved version of a report's subject and data, with the user who saved it and when.
/// </summary>
public class ReportVersion : ModelBase
{
    #region Properties

    public int REV_Id { get; set; }
    public int REV_REP_Id { get; set; }
    public String REV_Subject { get; set; }
    public String REV_Data { get; set; }
    public int REV_USR_Id { get; set; }
    public String? REV_SavedBy { get; set; }
    public DateTime REV_Created { get; set; }

    #endregion

    #region Constructor

    public ReportVersion()
    {
        REV_Data = String.Empty;
        REV_Subject = String.Empty;
    }

    #endregion

    #region Load methods

    // Summary:
    //     Loads information into an existing report version object from a data row.
    // Parameters:
    //   dr:
    //     Data row cotaining the information from the database table.
    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        REV_Id = (int)dr["REV_Id"];
        REV_Created = (DateTime)dr["REV_Created"];
        // A null user id does not throw, because it goes through CheckForNullInteger.
        REV_USR_Id = dr["REV_USR_Id"].CheckForNullInteger();
    }

    // Summary:
    //     Loads information into an existing report version object from a data row.
    // Parameters:
    //   dr:
    //     Data row cotaining the information from the database table.
    public void Load(DataRow dr)
    {
        // REV_SavedBy is not set here. SetUser fills it from a row that has an EMP_Name column.
        LoadAsSearchResult(dr);
        REV_REP_Id = (int)dr["REV_REP_Id"];
        REV_Subject = dr["REV_Subject"].ToString();
        REV_Data = dr["REV_Data"].ToString();
    }

    // Summary:
    //     Sets the user info for a data row result.
    // Parameters:
    //   dr:
    //     Data row cotaining the information from the database table.
    public void SetUser(DataRow dr)
    {
        // Reads EMP_Name, a column that is not part of the version row Load reads.
        REV_SavedBy = dr["EMP_Name"].ToString();
    }

    #endregion
}
