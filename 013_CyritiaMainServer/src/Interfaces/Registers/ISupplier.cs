/*
 * Declares the operations on Supplier records plus their links to employees and vehicles. The
 * usual members (new, single, search, save, delete, active flag, default and ordering) sit beside
 * a code check, an export and an import lookup. Employees and vehicles each have a pair: a
 * searchable list across the office with a connected flag to set, and the list already tied to one
 * SUP_Id.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Registers.Employees;
using static Cyritia.Main.Model.Registers.Vehicle;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface ISupplier
    {
        Supplier GetNew(int OFF_Id);
        List<Supplier> SetDefault(int OFF_Id, int SUP_Id);
        bool SetActive(int OFF_Id, int SUP_Id, bool SUP_Active);
        bool CheckDelete(int OFF_Id, int SUP_Id);
        bool Delete(int OFF_Id, int SUP_Id);
        bool ChangeOrder(int OFF_Id, int SUP_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<Supplier> Search(int OFF_Id, bool activeOnly);
        Supplier GetSingle(int OFF_Id, int SUP_Id);
        void Save(Supplier? mod);
        /// <summary>
        /// The export returns List&lt;Supplier&gt;, while the import lookup and the employee and
        /// vehicle lists return DataSets.
        /// </summary>
        List<Supplier> GetAllForExcelExport(int OFF_Id);
        /// <summary>
        /// SUP_Id is passed with the code, so the check can tell the supplier's own code apart from
        /// another's.
        /// </summary>
        bool CheckSupplierCodeInUse(int OFF_Id, int SUP_Id, string SUP_Code);
        /// <summary>
        /// SearchMode is typed with Employee.EmployeeSearchModes, and ShowInactive widens the
        /// result.
        /// </summary>
        DataSet GetAllEmployees(int OFF_Id, int SUP_Id, string SearchText,
            Model.Registers.Employees.Employee.EmployeeSearchModes SearchMode, bool ShowInactive);
        /// <summary>
        /// Connected is a bool, so one call sets or clears a single supplier–employee pair and
        /// reports success as bool.
        /// </summary>
        bool SaveEmployeesConnected(int OFF_Id, int SUP_Id, int EMP_Id, bool Connected);
        DataSet GetAllEmployeesForSupplier(int OFF_Id, int SUP_Id);
        /// <summary>
        /// VehicleSearchTypes reaches this file through the static using of Vehicle.
        /// </summary>
        DataSet GetAllVehicles(int OFF_Id, int SUP_Id, string SearchText,
            VehicleSearchTypes SearchMode, bool ShowInactive);
        /// <summary>
        /// Mirrors SaveEmployeesConnected for one vehicle, given as VHC_Id.
        /// </summary>
        bool SaveVehiclesConnected(int OFF_Id, int SUP_Id, int VHC_Id, bool Connected);
        DataSet GetAllVehiclesForSupplier(int OFF_Id, int SUP_Id);
        DataSet GetSupplierLookUpForImportService(int OFF_Id);
        /// <summary>
        /// Updates the supplier's password.
        /// </summary>
        /// <param name="OFF_Id">Office id for the supplier.</param>
        /// <param name="SUP_Id">Id for the supplier.</param>
        /// <param name="newPassword">The new password.</param>
        /// <returns>true if it was successful.</returns>
        bool UpdatePassword(int OFF_Id, int SUP_Id,
            string newPassword);
    }
}
