/*
 * Each method builds a parameter object from OFF_Id, EMP_Id and at most one extra value, and
 * returns the DataContainer that the injected caller's RestCall yields for a route under
 * DispatchingEmployees.
 */
using Cyritia.Main.Api.Model.Parameters.Dispatching;
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.ServerProxy.Dispatching;

public class Employees : Server.Interfaces.Dispatching.IEmployees
{
    private readonly ICallerBase _callerBase;

    public Employees(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    /// <summary>
    /// EMP_StayTime is forwarded unchecked, and its unit and valid range are not set in this
    /// method.
    /// </summary>
    public DataContainer SetStayTime(int OFF_Id, int EMP_Id, int EMP_StayTime)
    {
        var para = new EmployeesSetStayTimeParameter { OFF_Id = OFF_Id, EMP_Id = EMP_Id, EMP_StayTime = EMP_StayTime };
        return _callerBase.RestCall<DataContainer>("/DispatchingEmployees/SetStayTime/", para);
    }

    public DataContainer ClearPosition(int OFF_Id, int EMP_Id)
    {
        var para = new EmployeesClearPositionParameter { OFF_Id = OFF_Id, EMP_Id = EMP_Id };
        return _callerBase.RestCall<DataContainer>("/DispatchingEmployees/ClearPosition/", para);
    }

    /// <summary>
    /// emptyTime is forwarded as given, with no time-zone or DateTime kind conversion here.
    /// </summary>
    public DataContainer SetManualEmptyTime(int OFF_Id, int EMP_Id, DateTime emptyTime)
    {
        var para = new EmployeesSetManualEmptyTimeParameter { OFF_Id = OFF_Id, EMP_Id = EMP_Id, emptyTime = emptyTime };
        return _callerBase.RestCall<DataContainer>("/DispatchingEmployees/SetManualEmptyTime/", para);
    }
}
