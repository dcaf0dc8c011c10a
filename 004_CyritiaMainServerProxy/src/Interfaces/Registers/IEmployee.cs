/*
 * Declares employee records scoped by OFF_Id and addressed by EMP_Id. It has the usual transaction
 * trio, GetNew, SetActive, delete check, delete, ordering, Search, GetSingle and Save. It adds
 * uniqueness checks, a typed Excel export, and working-session queries.
 */
using Cyritia.Main.Model;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers
{
    public interface IEmployee
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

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
        /// This check returns an int, whereas CheckEmployeeNumberInUse returns bool; both take
        /// EMP_Id together with the number to test.
        /// </summary>
        int CheckCallNumberInUse(int OFF_Id, int EMP_Id, string EMP_CallNo);

        bool CheckEmployeeNumberInUse(int OFF_Id, int EMP_Id, string EMP_EMPNo);

        List<Employee> GetAllForExcelExport(int OFF_Id);

        /// <summary>
        /// GetWorkingSessions is bounded by DateTime start and stop values, and MergeWorkingSession
        /// takes the ids of two sessions.
        /// </summary>
        List<WorkingSession> GetWorkingSessions(int OFF_Id, int EMP_Id, DateTime StartDate, DateTime StopDate);

        bool MergeWorkingSession(int OFF_Id, int firstWSE_Id, int secondWSE_Id);
    }
}
