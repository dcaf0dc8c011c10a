/*
 * Forwards an employee's schedule rows to routes under /RegistersEmployeesEmployeeSchedule/
 * through ICallerBase. It can fetch all rows for an employee as a DataSet, save one weekday row
 * and get an int back, or delete a row by SCH_Id. Times use NodaTime LocalTime, a time of day with
 * no date or zone attached.
 */
using NodaTime;
using Cyritia.Main.Api.Model.Parameters.Registers.Employees;
using Cyritia.Main.Server.Interfaces.Registers.Employees;
using System.Data;

namespace Cyritia.Main.ServerProxy.Registers.Employees
{
    public class EmployeeSchedule : IEmployeeSchedule
    {
        private readonly ICallerBase _callerBase;

        public EmployeeSchedule(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public DataSet GetAllForEmployee(int OFF_Id, int EMP_Id)
        {
            return _callerBase.RestCall<DataSet>("/RegistersEmployeesEmployeeSchedule/GetAllForEmployee/", new EmployeeScheduleGetAllForEmployeeParameter { OFF_Id = OFF_Id, EMP_Id = EMP_Id });
        }

        /// <summary>
        /// Work start and end are required, while the lunch bounds are nullable, so a row without
        /// lunch is sent with nulls. SCH_Weekday goes as a raw int, and nothing here checks that
        /// start comes before end.
        /// </summary>
        public int Save(int OFF_Id, int SCH_Id, int SCH_EMP_Id, int SCH_Weekday, LocalTime SCH_StartWork, LocalTime SCH_EndWork, LocalTime? SCH_StartLunch, LocalTime? SCH_EndLunch)
        {
            return _callerBase.RestCall<int>("/RegistersEmployeesEmployeeSchedule/Save/", new EmployeeScheduleSaveParameter
            {
                OFF_Id = OFF_Id,
                SCH_Id = SCH_Id,
                SCH_EMP_Id = SCH_EMP_Id,
                SCH_Weekday = SCH_Weekday,
                SCH_StartWork = SCH_StartWork,
                SCH_EndWork = SCH_EndWork,
                SCH_StartLunch = SCH_StartLunch,
                SCH_EndLunch = SCH_EndLunch
            });
        }

        /// <summary>
        /// Only OFF_Id and SCH_Id are sent; the employee id is not needed to address the row.
        /// </summary>
        public bool Delete(int OFF_Id, int SCH_Id)
        {
            return _callerBase.RestCall<bool>("/RegistersEmployeesEmployeeSchedule/Delete/", new EmployeeScheduleDeleteParameter { OFF_Id = OFF_Id, SCH_Id = SCH_Id });
        }
    }
}
