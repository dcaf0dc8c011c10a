/*
 * Forwards every employee register operation to a shared caller. Each method copies its arguments
 * into a new parameter object, pairs it with a fixed route string and returns whatever typed
 * result RestCall produces. The injected caller is the only state, so as far as this class is
 * concerned instances hold nothing between calls and the methods can be called in any order.
 * Routes follow one pattern, the resource prefix plus the method name, as in
 * "/RegistersEmployee/Save/".
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;

namespace Cyritia.Main.ServerProxy.Registers;

/// <summary>
/// Implements both IEditorDataAccess and IEmployee, so the same instance can be handed to code that
/// expects either interface.
/// </summary>
public class Employee : IEditorDataAccess, IEmployee
{
    /// <summary>
    /// Set once in the constructor and never replaced. The constructor does not check it, so a null
    /// caller fails with a NullReferenceException only when a method first uses it.
    /// </summary>
    private readonly ICallerBase _callerBase;

    public Employee(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public Model.Employee GetNew(int OFF_Id)
    {
        // The null-forgiving operator only silences the compiler warning for the nullable
        // Employee? result. If the caller yields null, that null still reaches the caller of
        // GetNew despite the non-nullable return type.
        return _callerBase.RestCall<Model.Employee?>("/RegistersEmployee/GetNew/",
            new EmployeeGetNewParameter()
            {
                OFF_Id = OFF_Id
            })!;
    }

    public bool SetActive(int OFF_Id, int EMP_Id, bool EMP_Active)
    {
        return _callerBase.RestCall<bool>("/RegistersEmployee/SetActive/",
            new EmployeeSetActiveParameter()
            {
                OFF_Id = OFF_Id,
                EMP_Id = EMP_Id,
                EMP_Active = EMP_Active
            })!;
    }

    public bool CheckDelete(int OFF_Id, int EMP_Id)
    {
        return _callerBase.RestCall<bool>("/RegistersEmployee/CheckDelete/",
            new EmployeeCheckDeleteParameter()
            {
                OFF_Id = OFF_Id,
                EMP_Id = EMP_Id
            })!;
    }

    public bool Delete(int OFF_Id, int EMP_Id)
    {
        return _callerBase.RestCall<bool>("/RegistersEmployee/Delete/",
            new EmployeeDeleteParameter()
            {
                OFF_Id = OFF_Id,
                EMP_Id = EMP_Id
            })!;
    }

    public bool ChangeOrder(int OFF_Id, int EMP_Id, bool Up)
    {
        return _callerBase.RestCall<bool>("/RegistersEmployee/ChangeOrder/",
            new EmployeeChangeOrderParameter()
            {
                OFF_Id = OFF_Id,
                EMP_Id = EMP_Id,
                Up = Up
            })!;
    }

    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return _callerBase.RestCall<bool>("/RegistersEmployee/ChangeOrderAlpha/",
            new EmployeeChangeOrderAlphaParameter()
            {
                OFF_Id = OFF_Id,
                falling = falling
            })!;
    }

    public List<Model.Employee> Search(int OFF_Id, bool activeOnly)
    {
        // Uses the same null-forgiving pattern as GetNew, so a null list from the caller is passed
        // on rather than replaced by an empty one.
        return _callerBase.RestCall<List<Model.Employee>?>("/RegistersEmployee/Search/",
            new EmployeeSearchParameter()
            {
                OFF_Id = OFF_Id,
                activeOnly = activeOnly
            })!;
    }

    public Model.Employee GetSingle(int OFF_Id, int EMP_Id)
    {
        return _callerBase.RestCall<Model.Employee?>("/RegistersEmployee/GetSingle/",
            new EmployeeGetSingleParameter()
            {
                OFF_Id = OFF_Id,
                EMP_Id = EMP_Id
            })!;
    }

    public void Save(Model.Employee mod)
    {
        // NoResult fills the type argument and the returned value is discarded, so Save reports no
        // success flag. Any failure shows only through however RestCall signals it.
        _callerBase.RestCall<NoResult>("/RegistersEmployee/Save/",
            new EmployeeSaveParameter()
            {
                mod = mod
            });
    }

    public int CheckCallNumberInUse(int OFF_Id, int EMP_Id, string EMP_CallNo)
    {
        // Unlike CheckEmployeeNumberInUse, this method returns an int, passed through unchanged
        // from the caller; this class gives that number no meaning.
        return _callerBase.RestCall<int>("/RegistersEmployee/CheckCallNumberInUse/",
            new EmployeeCheckCallNumberInUseParameter()
            {
                OFF_Id = OFF_Id,
                EMP_Id = EMP_Id,
                EMP_CallNo = EMP_CallNo
            })!;
    }

    public bool CheckEmployeeNumberInUse(int OFF_Id, int EMP_Id, string EMP_EMPNo)
    {
        return _callerBase.RestCall<bool>("/RegistersEmployee/CheckEmployeeNumberInUse/",
            new EmployeeCheckEmployeeNumberInUseParameter()
            {
                OFF_Id = OFF_Id,
                EMP_Id = EMP_Id,
                EMP_EMPNo = EMP_EMPNo
            })!;
    }

    public List<Model.Employee> GetAllForExcelExport(int OFF_Id)
    {
        return _callerBase.RestCall<List<Model.Employee>?>("/RegistersEmployee/GetAllForExcelExport/",
            new EmployeeGetAllForExcelExportParameter()
            {
                OFF_Id = OFF_Id
            })!;
    }

    public List<Model.WorkingSession> GetWorkingSessions(int OFF_Id, int EMP_Id, DateTime StartDate,
        DateTime StopDate)
    {
        // StartDate and StopDate go across as given. No order between them is checked here, so a
        // range with StopDate before StartDate is still sent.
        return _callerBase.RestCall<List<Model.WorkingSession>?>("/RegistersEmployee/GetWorkingSessions/",
            new EmployeeGetWorkingSessionsParameter()
            {
                OFF_Id = OFF_Id,
                EMP_Id = EMP_Id,
                StartDate = StartDate,
                StopDate = StopDate
            })!;
    }

    public bool MergeWorkingSession(int OFF_Id, int firstWSE_Id, int secondWSE_Id)
    {
        return _callerBase.RestCall<bool>("/RegistersEmployee/MergeWorkingSession/",
            new EmployeeMergeWorkingSessionParameter()
            {
                OFF_Id = OFF_Id,
                firstWSE_Id = firstWSE_Id,
                secondWSE_Id = secondWSE_Id
            })!;
    }

    public bool UpdatePassword(int OFF_Id, int EMP_Id, string newPassword)
    {
        return _callerBase.RestCall<bool>("/RegistersEmployee/UpdatePassword/",
            new EmployeeUpdatePasswordParameter()
            {
                OFF_Id = OFF_Id,
                EMP_Id = EMP_Id,
                newPassword = newPassword
            })!;
    }

    public bool UpdatePasswordWithLegacyCaseInsensitivity(int OFF_Id, int EMP_Id, string newPassword)
    {
        // Sends the same three fields as UpdatePassword, so on this side the only difference
        // between the two methods is the route string.
        return _callerBase.RestCall<bool>("/RegistersEmployee/UpdatePasswordWithLegacyCaseInsensitivity/",
            new EmployeeUpdatePasswordWithLegacyCaseInsensitivityParameter()
            {
                OFF_Id = OFF_Id,
                EMP_Id = EMP_Id,
                newPassword = newPassword
            })!;
    }
}
