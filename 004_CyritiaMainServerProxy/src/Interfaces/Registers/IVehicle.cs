/*
 * Declares Vehicle records scoped by OFF_Id and addressed by VHC_Id. It has a transaction trio,
 * GetNew, SetActive, CheckDelete, Delete, two ordering calls, Search, GetSingle and Save. It adds
 * a number check, working sessions, a typed Excel export, an import-service lookup and a dimension
 * summary.
 */
using Cyritia.Main.Model;
using System;
using System.Collections.Generic;
using NodaTime;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers
{
    public interface IVehicle
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        Vehicle GetNew(int OFF_Id);

        bool SetActive(int OFF_Id, int VHC_Id, bool VHC_Active);

        bool CheckDelete(int OFF_Id, int VHC_Id);

        bool Delete(int OFF_Id, int VHC_Id);

        bool ChangeOrder(int OFF_Id, int VHC_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<Vehicle> Search(int OFF_Id, bool activeOnly);

        Vehicle GetSingle(int OFF_Id, int VHC_Id);

        void Save(Vehicle mod);

        /// <summary>
        /// The number check takes VHC_Id along with the number to test and returns bool.
        /// </summary>
        bool CheckVehicleNumberInUse(int OFF_Id, int VHC_Id, string VHC_Number);

        /// <summary>
        /// Working sessions use a DateTime range here, while GetDimensionSummary takes a single
        /// NodaTime LocalDate.
        /// </summary>
        List<WorkingSession> GetWorkingSessions(int OFF_Id, int VHC_Id, DateTime StartDate, DateTime StopDate);

        List<Vehicle> GetAllForExcelExport(int OFF_Id);

        System.Data.DataSet GetVehicleLookUpForImportService(int OFF_Id);

        System.Data.DataSet GetDimensionSummary(int OFF_Id, int VHC_Id, LocalDate date);

        /// <summary>
        /// MergeWorkingSession has the same signature as the one on IEmployee: two WSE ids,
        /// returning bool.
        /// </summary>
        bool MergeWorkingSession(int OFF_Id, int firstWSE_Id, int secondWSE_Id);
    }
}
