/*
 * Declares reads and writes for driver working sessions. These are lookups of the last vehicle,
 * employee and odometer, fetching one session, saving breaks, and adding or updating a session
 * field by field.
 */
using Cyritia.Main.Model;

using System;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Dispatching
{
    public interface IDriverWorkingSession
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        /// <summary>
        /// Both items of the tuple are nullable, so the employee or the odometer value may come
        /// back absent.
        /// </summary>
        Tuple<int?, int?> GetLastUsedEmployeeAndOdometer(int OFF_Id, int VHC_Id);

        int GetLastUsedVehicle(int OFF_Id, int EMP_Id);

        WorkingSession GetWorkingSession2(int OFF_Id, int WSE_Id);

        void SaveWorkingSessionBreaks(List<WorkingSessionBreak> workingSessionBreaks);

        int AddWorkingSession2(int OFF_Id, int? WSE_VHC_Id, int? WSE_WOT_Id, int? WSE_EMP_OFF_Id, int? WSE_EMP_Id,
          int? WSE_USR_Id, DateTime WSE_StartTime, DateTime? WSE_EndTime, DateTime? WSE_StartLunch,
          DateTime? WSE_EndLunch, int? WSE_KilometerStop, int? WSE_KilometerStart, decimal? WSE_Cost, string WSE_Comment);

        /// <summary>
        /// Unlike AddWorkingSession2, this takes no employee or user ids. It also lists
        /// KilometerStart before KilometerStop, the reverse of the add member's order, so
        /// positional arguments must not be copied between the two.
        /// </summary>
        int UpdateWorkingSession2(int OFF_Id, int? WSE_Id, int? WSE_VHC_Id, int? WSE_WOT_Id, DateTime WSE_StartTime,
          DateTime? WSE_EndTime, DateTime? WSE_StartLunch, DateTime? WSE_EndLunch, int? WSE_KilometerStart,
          int? WSE_KilometerStop, decimal? WSE_Cost, string WSE_Comment);
    }
}
