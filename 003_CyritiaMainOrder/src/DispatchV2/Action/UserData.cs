/*
 * Holds the user ids of one office's system accounts, filled by Load from the data set the user
 * data source returns. Load returns false when that data set is empty or any column read throws; a
 * throw part way through can leave the earlier fields already set.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Utility;
using System.Data;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.DispatchV2.Action
{
  [ClassAccess(AOB_AccessObject.DispatchShipments)]
  [ClassAccess(AOB_AccessObject.OrderReception)]
  public class UserData
  {
    protected readonly IUser _userDataSource;
    protected readonly ICyritiaLogger _cyritiaLogger;
    public int OFF_USR_Id_Internet;
    public int OFF_USR_Id_MDC;
    public int OFF_USR_Id_ExternalMessaging;
    public int OFF_USR_Id_System;
    public int OFF_USR_Id_TerminalApplication;

    public bool Load(int OFF_Id)
    {
      try
      {
        DataSet systemUsers = _userDataSource.GetSystemUsers(OFF_Id);
        if (Util.DataSetEmpty(systemUsers))
          return false;
        // Only the first row is read; any further rows are ignored.
        DataRow row = systemUsers.Tables[0].Rows[0];
        // Each cast throws if the column is missing or DBNull, and the catch below turns that into
        // false.
        OFF_USR_Id_Internet = (int)row["OFF_USR_Id_Internet"];
        OFF_USR_Id_MDC = (int)row["OFF_USR_Id_MDC"];
        OFF_USR_Id_ExternalMessaging = (int)row["OFF_USR_Id_ExternalMessaging"];
        OFF_USR_Id_System = (int)row["OFF_USR_Id_System"]; // Load system user.
        OFF_USR_Id_TerminalApplication = (int)row["OFF_USR_Id_TerminalApplication"];
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex, "");
        return false;
      }
      return true;
    }

    public UserData(IUser userDataSource, ICyritiaLogger cyritiaLogger)
    {
      _userDataSource = userDataSource;
      _cyritiaLogger = cyritiaLogger;
    }
  }
}
