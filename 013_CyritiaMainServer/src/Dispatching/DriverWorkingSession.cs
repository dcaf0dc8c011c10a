/*
 * Reads and writes working sessions and their breaks through stored procedures on the injected
 * IDatabaseAccess. Reads turn the first row of the first result table into a model object, and
 * GetWorkingSession2 also loads every row of the second table as a break attached to the session.
 * Writes either run one procedure per break, chosen by its SaveAction, or run an add or update
 * procedure and read back the WSE_Id it returns. In GetWorkingSession2, AddWorkingSession2 and
 * UpdateWorkingSession2, failures while interpreting a result are logged and reported as null or
 * 0, while exceptions from the database calls themselves are not caught.
 */
using System;
using System.Collections.Generic;

using Cyritia.Main.Utility;

using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Dispatching;

namespace Cyritia.Main.Server.Dispatching
{
  public class DriverWorkingSession : IDriverWorkingSession, IDatabaseAccesssProperty
  {
    #region Properties

    /// <summary>
    /// Used only in the three catch blocks that wrap result parsing; being protected, it is also
    /// reachable from subclasses.
    /// </summary>
    protected readonly ICyritiaLogger _cyritiaLogger;
    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;
    #endregion


    public DriverWorkingSession(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
    {
      _cyritiaLogger = cyritiaLogger;
      _databaseAccess = databaseAccess;
    }

    #region Methods

    [MethodAccess(AOB_AccessObject.State, ACL_AccessLevel.Read)]
    public EmployeeAndKilometer GetLastUsedEmployeeAndOdometer(int OFF_Id, int VHC_Id)
    {
      var dataSet = _databaseAccess.ExecuteDataSet("k2_sw_wse_get_last_used_employee_and_odometer",
                                                                   "OFF_Id", OFF_Id,
                                                                   "VHC_Id", VHC_Id);

      // When Util.DataSetEmpty reports no data, the caller gets null instead of an object, so
      // callers must check for null before reading the fields.
      if (Util.DataSetEmpty(dataSet))
        return null;

      var row = dataSet.Tables[0].Rows[0];

      // Only the first row is read; the WSE_EMP_Id column is stored as EMP_Id, and both values
      // pass through Util.CheckForNullableInteger before assignment.
      return new EmployeeAndKilometer()
      {
        EMP_Id = Util.CheckForNullableInteger(row["WSE_EMP_Id"]),
        WSE_KilometerStop = Util.CheckForNullableInteger(row["WSE_KilometerStop"])

      };
    }

    [MethodAccess(AOB_AccessObject.State, ACL_AccessLevel.Read)]
    public int GetLastUsedVehicle(int OFF_Id, int EMP_Id)
    {
      var VHC_Id = _databaseAccess.ExecuteScalar("k2_sw_wse_get_last_used_vehicle",
                                         "OFF_Id", OFF_Id,
                                         "EMP_Id", EMP_Id);

      // Unlike the data-set methods in this class, there is no empty-result check before the cast;
      // the value comes straight from the procedure's scalar.
      return (int)VHC_Id;


    }


    [MethodAccess(AOB_AccessObject.State, ACL_AccessLevel.Read)]
    public Model.WorkingSession GetWorkingSession2(int OFF_Id, int WSE_Id)
    {
      // The query runs before the try block, so a database exception reaches the caller; only
      // failures while building the model are logged and turned into null.
      var dataSet = _databaseAccess.ExecuteDataSet("k2_sw_wse_get_working_session",
                                                                   "OFF_Id", OFF_Id,
                                                                   "WSE_Id", WSE_Id);

      try
      {
        // null is returned for an empty result and also from the catch block below, so a null
        // result covers both cases.
        if (Util.DataSetEmpty(dataSet))
          return null;

        var WorkingShift = new Model.WorkingSession();

        // Table 0 row 0 holds the session itself; table 1 must also be present, since every row in
        // it is loaded as a break.
        WorkingShift.Load(dataSet.Tables[0].Rows[0]);


        foreach (System.Data.DataRow dr in dataSet.Tables[1].Rows)
        {
          var WorkingSessionBreak = new WorkingSessionBreak();
          WorkingSessionBreak.Load(dr);

          // Breaks are appended in the order of the rows in table 1.
          WorkingShift.WorkingSessionBreaks.Add(WorkingSessionBreak);
        }

        return WorkingShift;

      }
      catch (Exception exc)
      {
        _cyritiaLogger.LogError(exc, "");
        return null;
      }
    }



    [MethodAccess(AOB_AccessObject.State, ACL_AccessLevel.ReadWrite)]
    public void SaveWorkingSessionBreaks(List<WorkingSessionBreak> workingSessionBreaks)
    {
      // Each break triggers at most one procedure call: Save sends all its fields, Delete sends
      // only OFF_Id and WSB_Id, and any other SaveAction leaves the break untouched. The list must
      // not be null; an empty list makes no calls.
      foreach (var WSB in workingSessionBreaks)
      {
        if (WSB.SaveAction == ModelBase.SaveActions.Save)
        {
          _databaseAccess.ExecuteNonQuery("k2_wse_save_session_break",
                                                                  "OFF_Id", WSB.OFF_Id,
                                                                  "WSB_Id", WSB.WSB_Id,
                                                                  "WSB_WSE_Id", WSB.WSB_WSE_Id,
                                                                  "WSB_StartBreak", WSB.WSB_StartBreak,
                                                                  "WSB_EndBreak", WSB.WSB_EndBreak);
        }
        else if (WSB.SaveAction == ModelBase.SaveActions.Delete)
        {
          _databaseAccess.ExecuteNonQuery("k2_wse_delete_session_break",
                                                                  "OFF_Id", WSB.OFF_Id,
                                                                  "WSB_Id", WSB.WSB_Id);
        }
      }
    }



    //Add new working session
    [MethodAccess(AOB_AccessObject.State, ACL_AccessLevel.ReadWrite)]
    public int AddWorkingSession2(int OFF_Id,
                                              int WSE_VHC_Id,
                                              int WSE_WOT_Id,
                                              int WSE_EMP_OFF_Id,
                                              int WSE_EMP_Id,
                                              int WSE_USR_Id,
                                              DateTime WSE_StartTime,
                                              DateTime? WSE_EndTime,
                                              DateTime? WSE_StartLunch,
                                              DateTime? WSE_EndLunch,
                                              int? WSE_KilometerStop,
                                              int? WSE_KilometerStart,
                                              decimal? WSE_Cost,
                                              string WSE_Comment = "")
    {
      // Apart from OFF_Id, WSE_StartTime and WSE_Comment, every argument is wrapped in
      // NullIfZeroOrEmpty before it is sent. The comment defaults to an empty string when the
      // caller omits it.
      var dataSet = _databaseAccess.ExecuteDataSet("k2_sw_wse_add_working_session",
                                                               "OFF_Id", OFF_Id,
                                                               "WSE_VHC_Id", _databaseAccess.NullIfZeroOrEmpty(WSE_VHC_Id),
                                                               "WSE_WOT_Id", _databaseAccess.NullIfZeroOrEmpty(WSE_WOT_Id),
                                                               "WSE_EMP_OFF_Id", _databaseAccess.NullIfZeroOrEmpty(WSE_EMP_OFF_Id),
                                                               "WSE_EMP_Id", _databaseAccess.NullIfZeroOrEmpty(WSE_EMP_Id),
                                                               "WSE_USR_Id", _databaseAccess.NullIfZeroOrEmpty(WSE_USR_Id),
                                                               "WSE_StartTime", WSE_StartTime,
                                                               "WSE_EndTime", _databaseAccess.NullIfZeroOrEmpty(WSE_EndTime),
                                                               "WSE_StartLunch", _databaseAccess.NullIfZeroOrEmpty(WSE_StartLunch),
                                                               "WSE_EndLunch", _databaseAccess.NullIfZeroOrEmpty(WSE_EndLunch),
                                                               "WSE_KilometerStop", _databaseAccess.NullIfZeroOrEmpty(WSE_KilometerStop),
                                                               "WSE_KilometerStart", _databaseAccess.NullIfZeroOrEmpty(WSE_KilometerStart),
                                                               "WSE_Cost", _databaseAccess.NullIfZeroOrEmpty(WSE_Cost),
                                                               "WSE_Comment", WSE_Comment);

      try
      {
        // 0 is returned both for an empty result and when reading WSE_Id fails, so a 0 return
        // carries no id in either case.
        if (Util.DataSetEmpty(dataSet))
          return 0;

        // The new id is taken from the WSE_Id column of the first row; Convert.ToInt32 throws on a
        // DBNull value, which the catch turns into 0.
        return Convert.ToInt32(dataSet.Tables[0].Rows[0]["WSE_Id"]);
      }
      catch (Exception exc)
      {
        _cyritiaLogger.LogError(exc, "");
        return 0;
      }
    }

    [MethodAccess(AOB_AccessObject.State, ACL_AccessLevel.ReadWrite)]
    public int UpdateWorkingSession2(int OFF_Id,
                                                 int WSE_Id,
                                                 int WSE_VHC_Id,
                                                 int WSE_WOT_Id,
                                                 DateTime WSE_StartTime,
                                                 DateTime? WSE_EndTime,
                                                 DateTime? WSE_StartLunch,
                                                 DateTime? WSE_EndLunch,
                                                 int? WSE_KilometerStart,
                                                 int? WSE_KilometerStop,
                                                 decimal? WSE_Cost,
                                                 string WSE_Comment = "")
    {
      // The argument order differs from AddWorkingSession2: here WSE_KilometerStart precedes
      // WSE_KilometerStop, and WSE_Id itself also passes through NullIfZeroOrEmpty. Employee and
      // user ids are not sent.
      var dataSet = _databaseAccess.ExecuteDataSet("k2_sw_wse_update_working_session",
                                                               "OFF_Id", OFF_Id,
                                                               "WSE_Id", _databaseAccess.NullIfZeroOrEmpty(WSE_Id),
                                                               "WSE_VHC_Id", _databaseAccess.NullIfZeroOrEmpty(WSE_VHC_Id),
                                                               "WSE_WOT_Id", _databaseAccess.NullIfZeroOrEmpty(WSE_WOT_Id),
                                                               "WSE_StartTime", WSE_StartTime,
                                                               "WSE_EndTime", _databaseAccess.NullIfZeroOrEmpty(WSE_EndTime),
                                                               "WSE_StartLunch", _databaseAccess.NullIfZeroOrEmpty(WSE_StartLunch),
                                                               "WSE_EndLunch", _databaseAccess.NullIfZeroOrEmpty(WSE_EndLunch),
                                                               "WSE_KilometerStart", _databaseAccess.NullIfZeroOrEmpty(WSE_KilometerStart),
                                                               "WSE_KilometerStop", _databaseAccess.NullIfZeroOrEmpty(WSE_KilometerStop),
                                                               "WSE_Cost", _databaseAccess.NullIfZeroOrEmpty(WSE_Cost),
                                                               "WSE_Comment", WSE_Comment);

      try
      {
        if (Util.DataSetEmpty(dataSet))
          return 0;

        // Reads the id back from the first row the same way as AddWorkingSession2, returning 0 for
        // an empty set or a read failure.
        return Convert.ToInt32(dataSet.Tables[0].Rows[0]["WSE_Id"]);
      }
      catch (Exception exc)
      {
        _cyritiaLogger.LogError(exc, "");
        return 0;
      }
    }
    #endregion
  }
}
