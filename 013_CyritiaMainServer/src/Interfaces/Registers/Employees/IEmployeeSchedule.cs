/*
 * Declares schedule rows for one employee. They are read as a DataSet, saved from plain values and
 * deleted by SCH_Id.
 */
using System.Data;
using NodaTime;

namespace Cyritia.Main.Server.Interfaces.Registers.Employees
{
    public interface IEmployeeSchedule
    {
        DataSet GetAllForEmployee(int OFF_Id, int EMP_Id);
        /// <summary>
        /// Save returns an int. SCH_Weekday is a plain int, and the lunch times are nullable
        /// NodaTime LocalTime, so a row may have no lunch.
        /// </summary>
        int Save(int OFF_Id, int SCH_Id, int SCH_EMP_Id, int SCH_Weekday,
            LocalTime SCH_StartWork, LocalTime SCH_EndWork, LocalTime? SCH_StartLunch,
            LocalTime? SCH_EndLunch);
        bool Delete(int OFF_Id, int SCH_Id);
    }
}
