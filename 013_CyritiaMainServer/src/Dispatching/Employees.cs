/*
 * Wraps three employee stored procedures. Each method passes its ids and value as name/value pairs
 * to ExecuteDataSet on the injected IDatabaseAccess and returns what DispatchV2.ParseDataContainer
 * builds from the data set.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Dispatching;

namespace Cyritia.Main.Server.Dispatching
{
  public class Employees : IEmployees, IDatabaseAccesssProperty
  {
    #region Properties

    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;
    #endregion


    public Employees(IDatabaseAccess databaseAccess)
    {
      _databaseAccess = databaseAccess;
    }

    #region Methods

    [MethodAccess(AOB_AccessObject.State, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.DriverWorkingSessions, ACL_AccessLevel.Read)]
    public DataContainer SetStayTime(int OFF_Id, int EMP_Id, int EMP_StayTime)
    {
      // EMP_StayTime is sent as the plain int given, without zero handling.
      return DispatchV2.ParseDataContainer(
        _databaseAccess.ExecuteDataSet("k2_sw_emp_set_staytime",
          "OFF_Id", OFF_Id, "EMP_Id", EMP_Id, "EMP_StayTime", EMP_StayTime));
    }

    [MethodAccess(AOB_AccessObject.State, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.DriverWorkingSessions, ACL_AccessLevel.Read)]
    public DataContainer ClearPosition(int OFF_Id, int EMP_Id)
    {
      return DispatchV2.ParseDataContainer(
        _databaseAccess.ExecuteDataSet("k2_sw_emp_clear_position",
          "OFF_Id", OFF_Id, "EMP_Id", EMP_Id));
    }

    [MethodAccess(AOB_AccessObject.State, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.DriverWorkingSessions, ACL_AccessLevel.Read)]
    public DataContainer SetManualEmptyTime(int OFF_Id, int EMP_Id, System.DateTime emptyTime)
    {
      // The time goes out under the parameter name EmptyTime, without the prefix the ids carry,
      // and is sent as given.
      return DispatchV2.ParseDataContainer(
        _databaseAccess.ExecuteDataSet("k2_sw_emp_set_manual_empty_time",
          "OFF_Id", OFF_Id, "EMP_Id", EMP_Id, "EmptyTime", emptyTime));
    }
    #endregion
  }
}
