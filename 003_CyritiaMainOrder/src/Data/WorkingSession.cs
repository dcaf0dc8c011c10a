/*
 * Holds the office, session, employee and vehicle ids of an order working session, read from one
 * data row. LoadFromDb returns false instead of throwing when reading a column fails, and logs the
 * exception through the injected logger.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using System;
using System.Data;
using static System.Collections.Specialized.BitVector32;

namespace Cyritia.Main.Order.Data
{
  [ClassAccess(AOB_AccessObject.OrderWorkingSessions)]
  public class WorkingSession
  {
    #region Private/Protected Fields

    protected readonly ICyritiaLogger _cyritiaLogger;

    #endregion

    #region Public Fields

    public int OFF_Id;
    public int WSE_Id;
    public int EMP_Id;
    public int VHC_Id;
    #endregion

    #region Constructors

    public WorkingSession(ICyritiaLogger cyritiaLogger)
    {
      _cyritiaLogger = cyritiaLogger;
    }

    #endregion

    #region Public Methods
    /// <summary>
    /// Fields are set in order, so on failure the ones assigned before the failing column keep
    /// their new values, e.g. OFF_Id is set while WSE_Id throws.
    /// </summary>
    public bool LoadFromDb(DataRow dr)
    {
      try
      {
        OFF_Id = Util.CheckForNullInteger(dr["OFF_Id"]);
        WSE_Id = Util.CheckForNullInteger(dr["WSE_Id"]);
        EMP_Id = Util.CheckForNullInteger(dr["WSE_EMP_Id"]);
        VHC_Id = Util.CheckForNullInteger(dr["WSE_VHC_Id"]);
        return true;
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
        return false;
      }
    }
    #endregion
  }

}
