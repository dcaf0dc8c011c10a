using System.Data;
using Cyritia.Main.Model;
using static Cyritia.Main.Model.Registers.Vehicle;
using NodaTime;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    /// <summary>
    /// Register of vehicles with working sessions, dimensions and password upkeep.
    /// </summary>
    public interface IVehicle
    {
        Vehicle GetNew(int OFF_Id);
        bool SetActive(int OFF_Id, int VHC_Id, bool VHC_Active);
        bool CheckDelete(int OFF_Id, int VHC_Id);
        bool Delete(int OFF_Id, int VHC_Id);
        bool ChangeOrder(int OFF_Id, int VHC_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<Vehicle> Search(int OFF_Id, bool activeOnly);
        Vehicle GetSingle(int OFF_Id, int VHC_Id);
        void Save(Vehicle? mod);
        /// <summary>
        /// VHC_Id excludes the vehicle itself so that saving an unchanged number passes the check.
        /// </summary>
        bool CheckVehicleNumberInUse(int OFF_Id, int VHC_Id, string VHC_Number);
        /// <summary>
        /// Returns working sessions of one vehicle between StartDate and StopDate.
        /// </summary>
        List<WorkingSession> GetWorkingSessions(int OFF_Id, int VHC_Id, DateTime StartDate,
            DateTime StopDate);
        List<Vehicle> GetAllForExcelExport(int OFF_Id);
        DataSet GetVehicleLookUpForImportService(int OFF_Id);
        /// <summary>
        /// Dimensions summed for one vehicle on a calendar date, scoped further by DEL_Id.
        /// </summary>
        DataSet GetDimensionSummary(int OFF_Id, int VHC_Id, LocalDate date,
            int DEL_Id);
        /// <summary>
        /// Combines two working sessions of the vehicle into one.
        /// </summary>
        bool MergeWorkingSession(int OFF_Id, int firstWSE_Id, int secondWSE_Id);
        /// <summary>
        /// Updates the vehicle's password.
        /// </summary>
        /// <param name="OFF_Id">Office id for the vehicle.</param>
        /// <param name="VHC_Id">Id for the vehicle.</param>
        /// <param name="newPassword">The new password.</param>
        /// <returns>true if it was successful.</returns>
        bool UpdatePassword(int OFF_Id, int VHC_Id,
            string newPassword);
        /// <summary>
        /// Updates the vehicle's password. The password is compared case insensitively.
        /// </summary>
        /// <param name="OFF_Id">Office id for the vehicle.</param>
        /// <param name="VHC_Id">Id for the vehicle.</param>
        /// <param name="newPassword">The new password.</param>
        /// <returns>true if it was successful.</returns>
        bool UpdatePasswordWithLegacyCaseInsensitivity(int OFF_Id, int VHC_Id,
            string newPassword);
    }
}
