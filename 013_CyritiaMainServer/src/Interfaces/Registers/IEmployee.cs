/*
 * Declares the employee register with the shared members, plus checks on call and employee
 * numbers, an export list, working session reads and merges, and two password updates.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface IEmployee
    {
        Employee GetNew(int OFF_Id);
        bool SetActive(int OFF_Id, int EMP_Id, bool EMP_Active);
        bool CheckDelete(int OFF_Id, int EMP_Id);
        bool Delete(int OFF_Id, int EMP_Id);
        bool ChangeOrder(int OFF_Id, int EMP_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<Employee> Search(int OFF_Id, bool activeOnly);
        Employee GetSingle(int OFF_Id, int EMP_Id);
        void Save(Employee mod);
        /// <summary>
        /// Returns an int, while the employee number check below returns a bool.
        /// </summary>
        int CheckCallNumberInUse(int OFF_Id, int EMP_Id, string EMP_CallNo);
        bool CheckEmployeeNumberInUse(int OFF_Id, int EMP_Id, string EMP_EMPNo);
        List<Employee> GetAllForExcelExport(int OFF_Id);
        /// <summary>
        /// Reads sessions for one EMP_Id between StartDate and StopDate as DateTime values.
        /// </summary>
        List<WorkingSession> GetWorkingSessions(int OFF_Id, int EMP_Id, DateTime StartDate, DateTime StopDate);
        /// <summary>
        /// Merges two sessions identified by firstWSE_Id and secondWSE_Id into one and reports the
        /// outcome as a bool.
        /// </summary>
        bool MergeWorkingSession(int OFF_Id, int firstWSE_Id, int secondWSE_Id);
        bool UpdatePassword(int OFF_Id, int EMP_Id, string newPassword);
        /// <summary>
        /// Has the same signature as UpdatePassword. A caller chooses the legacy case handling only
        /// by calling this member instead.
        /// </summary>
        bool UpdatePasswordWithLegacyCaseInsensitivity(int OFF_Id, int EMP_Id, string newPassword);
    }
}
