/*
 * Declares Supplier records scoped by OFF_Id and addressed by SUP_Id. The usual trio, GetNew,
 * SetDefault returning a list, SetActive, CheckDelete, Delete, ordering, Search, GetSingle and
 * Save are joined by a typed Excel export and a code check. It also declares employee and vehicle
 * connection calls and a lookup for an import service.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers
{
    public interface ISupplier
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        Supplier GetNew(int OFF_Id);

        List<Supplier> SetDefault(int OFF_Id, int SUP_Id);

        bool SetActive(int OFF_Id, int SUP_Id, bool SUP_Active);

        bool CheckDelete(int OFF_Id, int SUP_Id);

        bool Delete(int OFF_Id, int SUP_Id);

        bool ChangeOrder(int OFF_Id, int SUP_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<Supplier> Search(int OFF_Id, bool activeOnly);

        Supplier GetSingle(int OFF_Id, int SUP_Id);

        void Save(Supplier mod);

        List<Supplier> GetAllForExcelExport(int OFF_Id);

        bool CheckSupplierCodeInUse(int OFF_Id, int SUP_Id, string SUP_Code);

        /// <summary>
        /// GetAllEmployees filters by SearchText, a SearchMode from the Employee model's
        /// EmployeeSearchModes and a ShowInactive flag, and returns a DataSet.
        /// </summary>
        System.Data.DataSet GetAllEmployees(int OFF_Id, int SUP_Id, string SearchText, Cyritia.Main.Model.Registers.Employees.Employee.EmployeeSearchModes SearchMode, bool ShowInactive);

        /// <summary>
        /// SaveEmployeesConnected sets one employee's Connected flag for a supplier and returns
        /// bool; GetAllEmployeesForSupplier returns a DataSet for that supplier.
        /// </summary>
        bool SaveEmployeesConnected(int OFF_Id, int SUP_Id, int EMP_Id, bool Connected);

        System.Data.DataSet GetAllEmployeesForSupplier(int OFF_Id, int SUP_Id);

        /// <summary>
        /// The vehicle calls mirror the employee calls, using VehicleSearchTypes for SearchMode and
        /// VHC_Id for the connection.
        /// </summary>
        System.Data.DataSet GetAllVehicles(int OFF_Id, int SUP_Id, string SearchText, Cyritia.Main.Model.Registers.Vehicle.VehicleSearchTypes SearchMode, bool ShowInactive);

        bool SaveVehiclesConnected(int OFF_Id, int SUP_Id, int VHC_Id, bool Connected);

        System.Data.DataSet GetAllVehiclesForSupplier(int OFF_Id, int SUP_Id);

        System.Data.DataSet GetSupplierLookUpForImportService(int OFF_Id);
    }
}
