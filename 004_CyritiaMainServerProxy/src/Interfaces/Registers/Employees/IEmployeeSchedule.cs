/*
 * Declares per-employee schedule rows beside a transaction trio. GetAllForEmployee returns a
 * DataSet, Save returns an int, and Delete takes SCH_Id and returns bool.
 */
using NodaTime;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers.Employees
{
    public interface IEmployeeSchedule
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        System.Data.DataSet GetAllForEmployee(int OFF_Id, int EMP_Id);

        /// <summary>
        /// The work start and end are required NodaTime LocalTime values, while both lunch bounds
        /// are nullable.
        /// </summary>
        int Save(int OFF_Id, int SCH_Id, int SCH_EMP_Id, int SCH_Weekday, LocalTime SCH_StartWork, LocalTime SCH_EndWork, LocalTime? SCH_StartLunch, LocalTime? SCH_EndLunch);

        bool Delete(int OFF_Id, int SCH_Id);
    }
}
