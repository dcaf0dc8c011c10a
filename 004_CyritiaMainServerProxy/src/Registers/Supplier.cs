/*
 * Sends supplier register operations to the server through a shared REST caller. It covers create,
 * read, reorder, activation, delete, save and code checks, plus linking employees and vehicles to
 * a supplier. Each method creates a new typed parameter, fills it from its arguments, and returns
 * the result of ICallerBase.RestCall for a fixed route. The employee and vehicle methods return
 * untyped DataSets, while the register methods return Supplier models or bools. The injected
 * caller is the only shared state, and the proxy enforces no order between calls.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model.Registers.Employees;
using Cyritia.Main.Server.Interfaces.Registers;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.ServerProxy.Registers
{
    /// <summary>
    /// The interface is fully qualified because the file does not import Cyritia.Main.Model. The
    /// Supplier model is also fully qualified, because the bare name would refer to this proxy
    /// class.
    /// </summary>
    public class Supplier : Cyritia.Main.Model.IEditorDataAccess, ISupplier
    {
        /// <summary>
        /// Set once by the constructor; every method uses it for its single request.
        /// </summary>
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// No null check is done here, so a null caller fails only when a method is first called.
        /// </summary>
        public Supplier(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public Cyritia.Main.Model.Supplier GetNew(int OFF_Id)
        {
            SupplierGetNewParameter parameter = new SupplierGetNewParameter();
            parameter.OFF_Id = OFF_Id;

            // Routes are literals shaped like "/RegistersSupplier/<Method>/", so this call goes to
            // "/RegistersSupplier/GetNew/".
            return _callerBase.RestCall<Cyritia.Main.Model.Supplier>("/RegistersSupplier/GetNew/", parameter);
        }

        /// <summary>
        /// Unlike SetActive, this returns a list of Supplier models rather than a bool; the list is
        /// whatever the server sends back.
        /// </summary>
        public List<Cyritia.Main.Model.Supplier> SetDefault(int OFF_Id, int SUP_Id)
        {
            SupplierSetDefaultParameter parameter = new SupplierSetDefaultParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SUP_Id = SUP_Id;

            return _callerBase.RestCall<List<Cyritia.Main.Model.Supplier>>("/RegistersSupplier/SetDefault/", parameter);
        }

        public bool SetActive(int OFF_Id, int SUP_Id, bool SUP_Active)
        {
            SupplierSetActiveParameter parameter = new SupplierSetActiveParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SUP_Id = SUP_Id;
            parameter.SUP_Active = SUP_Active;

            return _callerBase.RestCall<bool>("/RegistersSupplier/SetActive/", parameter);
        }

        public bool CheckDelete(int OFF_Id, int SUP_Id)
        {
            SupplierCheckDeleteParameter parameter = new SupplierCheckDeleteParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SUP_Id = SUP_Id;

            // This check is a separate request; Delete below does not call it, so code that calls
            // Delete decides whether to check first.
            return _callerBase.RestCall<bool>("/RegistersSupplier/CheckDelete/", parameter);
        }

        public bool Delete(int OFF_Id, int SUP_Id)
        {
            SupplierDeleteParameter parameter = new SupplierDeleteParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SUP_Id = SUP_Id;

            return _callerBase.RestCall<bool>("/RegistersSupplier/Delete/", parameter);
        }

        public bool ChangeOrder(int OFF_Id, int SUP_Id, bool Up)
        {
            SupplierChangeOrderParameter parameter = new SupplierChangeOrderParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SUP_Id = SUP_Id;
            parameter.Up = Up;

            // The request carries only the record id and the Up flag, with no target position.
            return _callerBase.RestCall<bool>("/RegistersSupplier/ChangeOrder/", parameter);
        }

        /// <summary>
        /// No SUP_Id is sent; the request holds only the office and the falling flag.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            SupplierChangeOrderAlphaParameter parameter = new SupplierChangeOrderAlphaParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.falling = falling;

            return _callerBase.RestCall<bool>("/RegistersSupplier/ChangeOrderAlpha/", parameter);
        }

        public List<Cyritia.Main.Model.Supplier> Search(int OFF_Id, bool activeOnly)
        {
            SupplierSearchParameter parameter = new SupplierSearchParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.activeOnly = activeOnly;

            return _callerBase.RestCall<List<Cyritia.Main.Model.Supplier>>("/RegistersSupplier/Search/", parameter);
        }

        public Cyritia.Main.Model.Supplier GetSingle(int OFF_Id, int SUP_Id)
        {
            SupplierGetSingleParameter parameter = new SupplierGetSingleParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SUP_Id = SUP_Id;

            return _callerBase.RestCall<Cyritia.Main.Model.Supplier>("/RegistersSupplier/GetSingle/", parameter);
        }

        /// <summary>
        /// Only mod goes into the parameter. The result is requested as NoResult and dropped, so
        /// Save gives its caller no success value.
        /// </summary>
        public void Save(Cyritia.Main.Model.Supplier mod)
        {
            SupplierSaveParameter parameter = new SupplierSaveParameter();
            parameter.mod = mod;

            _callerBase.RestCall<NoResult>("/RegistersSupplier/Save/", parameter);
        }

        public List<Cyritia.Main.Model.Supplier> GetAllForExcelExport(int OFF_Id)
        {
            SupplierGetAllForExcelExportParameter parameter = new SupplierGetAllForExcelExportParameter();
            parameter.OFF_Id = OFF_Id;

            return _callerBase.RestCall<List<Cyritia.Main.Model.Supplier>>("/RegistersSupplier/GetAllForExcelExport/", parameter);
        }

        /// <summary>
        /// Sends the record's own SUP_Id together with SUP_Code, so the server gets both the value
        /// and the record it belongs to.
        /// </summary>
        public bool CheckSupplierCodeInUse(int OFF_Id, int SUP_Id, string SUP_Code)
        {
            SupplierCheckSupplierCodeInUseParameter parameter = new SupplierCheckSupplierCodeInUseParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SUP_Id = SUP_Id;
            parameter.SUP_Code = SUP_Code;

            return _callerBase.RestCall<bool>("/RegistersSupplier/CheckSupplierCodeInUse/", parameter);
        }

        /// <summary>
        /// Sends the search text, the search mode and the inactive flag unchanged. SearchMode has
        /// the type Employee.EmployeeSearchModes, named through a partly qualified path because
        /// only the Employees namespace is imported.
        /// </summary>
        public DataSet GetAllEmployees(int OFF_Id, int SUP_Id, string SearchText, Model.Registers.Employees.Employee.EmployeeSearchModes SearchMode, bool ShowInactive)
        {
            SupplierGetAllEmployeesParameter parameter = new SupplierGetAllEmployeesParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SUP_Id = SUP_Id;
            parameter.SearchText = SearchText;
            parameter.SearchMode = SearchMode;
            parameter.ShowInactive = ShowInactive;

            return _callerBase.RestCall<DataSet>("/RegistersSupplier/GetAllEmployees/", parameter);
        }

        /// <summary>
        /// Changes the link for one employee per call, using Connected as the new state, so
        /// updating n employees takes n round trips.
        /// </summary>
        public bool SaveEmployeesConnected(int OFF_Id, int SUP_Id, int EMP_Id, bool Connected)
        {
            SupplierSaveEmployeesConnectedParameter parameter = new SupplierSaveEmployeesConnectedParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SUP_Id = SUP_Id;
            parameter.EMP_Id = EMP_Id;
            parameter.Connected = Connected;

            return _callerBase.RestCall<bool>("/RegistersSupplier/SaveEmployeesConnected/", parameter);
        }

        /// <summary>
        /// Unlike GetAllEmployees, this sends no search text, mode or inactive flag, only the
        /// office and the supplier.
        /// </summary>
        public DataSet GetAllEmployeesForSupplier(int OFF_Id, int SUP_Id)
        {
            SupplierGetAllEmployeesForSupplierParameter parameter = new SupplierGetAllEmployeesForSupplierParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SUP_Id = SUP_Id;

            return _callerBase.RestCall<DataSet>("/RegistersSupplier/GetAllEmployeesForSupplier/", parameter);
        }

        /// <summary>
        /// Built like GetAllEmployees, but SearchMode here has the type Vehicle.VehicleSearchTypes,
        /// so the two search enums cannot be swapped.
        /// </summary>
        public DataSet GetAllVehicles(int OFF_Id, int SUP_Id, string SearchText, Cyritia.Main.Model.Registers.Vehicle.VehicleSearchTypes SearchMode, bool ShowInactive)
        {
            SupplierGetAllVehiclesParameter parameter = new SupplierGetAllVehiclesParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SUP_Id = SUP_Id;
            parameter.SearchText = SearchText;
            parameter.SearchMode = SearchMode;
            parameter.ShowInactive = ShowInactive;

            return _callerBase.RestCall<DataSet>("/RegistersSupplier/GetAllVehicles/", parameter);
        }

        /// <summary>
        /// Changes the link for one vehicle per call, in the same shape as SaveEmployeesConnected
        /// but with VHC_Id.
        /// </summary>
        public bool SaveVehiclesConnected(int OFF_Id, int SUP_Id, int VHC_Id, bool Connected)
        {
            SupplierSaveVehiclesConnectedParameter parameter = new SupplierSaveVehiclesConnectedParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SUP_Id = SUP_Id;
            parameter.VHC_Id = VHC_Id;
            parameter.Connected = Connected;

            return _callerBase.RestCall<bool>("/RegistersSupplier/SaveVehiclesConnected/", parameter);
        }

        public DataSet GetAllVehiclesForSupplier(int OFF_Id, int SUP_Id)
        {
            SupplierGetAllVehiclesForSupplierParameter parameter = new SupplierGetAllVehiclesForSupplierParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SUP_Id = SUP_Id;

            return _callerBase.RestCall<DataSet>("/RegistersSupplier/GetAllVehiclesForSupplier/", parameter);
        }

        /// <summary>
        /// Returns a DataSet for the office only; its content is defined entirely by the server
        /// response.
        /// </summary>
        public DataSet GetSupplierLookUpForImportService(int OFF_Id)
        {
            SupplierGetSupplierLookUpForImportServiceParameter parameter = new SupplierGetSupplierLookUpForImportServiceParameter();
            parameter.OFF_Id = OFF_Id;

            return _callerBase.RestCall<DataSet>("/RegistersSupplier/GetSupplierLookUpForImportService/", parameter);
        }

        /// <summary>
        /// newPassword is placed in the parameter exactly as received; this proxy does not
        /// transform it.
        /// </summary>
        public bool UpdatePassword(int OFF_Id, int SUP_Id, string newPassword)
        {
            SupplierUpdatePasswordParameter parameter = new SupplierUpdatePasswordParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SUP_Id = SUP_Id;
            parameter.newPassword = newPassword;


            return _callerBase.RestCall<bool>("/RegistersSupplier/UpdatePassword/", parameter);
        }
    }
}
