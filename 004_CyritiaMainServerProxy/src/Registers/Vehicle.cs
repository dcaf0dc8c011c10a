/*
 * Forwards vehicle operations to routes under /RegistersVehicle/ through the injected ICallerBase.
 * Besides the editor calls for create, activate, delete, order, search, get and save, it sends
 * number checks, working-session queries and merges, export and import lookups, a dimension
 * summary and password updates. Each method builds one parameter object, passes it with a fixed
 * route to RestCall, and returns the typed value or DataSet that comes back. Results mix typed
 * models, bools and untyped DataSets, so callers must know which one each route yields. No state
 * is kept besides the caller.
 */
using NodaTime;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using CyritiaModel = Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.ServerProxy.Registers
{
    /// <summary>
    /// Implements IEditorDataAccess and IVehicle, so the same instance serves both generic editor
    /// code and vehicle-specific callers.
    /// </summary>
    public class Vehicle : IEditorDataAccess, IVehicle
    {
        private readonly ICallerBase _callerBase;

        public Vehicle(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public CyritiaModel.Vehicle GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<CyritiaModel.Vehicle>("/RegistersVehicle/GetNew/", new VehicleGetNewParameter { OFF_Id = OFF_Id});
        }

        public bool SetActive(int OFF_Id, int VHC_Id, bool VHC_Active)
        {
            return _callerBase.RestCall<bool>("/RegistersVehicle/SetActive/", new VehicleSetActiveParameter { OFF_Id = OFF_Id, VHC_Id = VHC_Id, VHC_Active = VHC_Active});
        }

        public bool CheckDelete(int OFF_Id, int VHC_Id)
        {
            return _callerBase.RestCall<bool>("/RegistersVehicle/CheckDelete/", new VehicleCheckDeleteParameter { OFF_Id = OFF_Id, VHC_Id = VHC_Id });
        }

        public bool Delete(int OFF_Id, int VHC_Id)
        {
            return _callerBase.RestCall<bool>("/RegistersVehicle/Delete/", new VehicleDeleteParameter { OFF_Id = OFF_Id, VHC_Id = VHC_Id });
        }

        public bool ChangeOrder(int OFF_Id, int VHC_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/RegistersVehicle/ChangeOrder/", new VehicleChangeOrderParameter { OFF_Id = OFF_Id, VHC_Id = VHC_Id, Up = Up});
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/RegistersVehicle/ChangeOrderAlpha/", new VehicleChangeOrderAlphaParameter { OFF_Id = OFF_Id, falling = falling});
        }

        public List<CyritiaModel.Vehicle> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<CyritiaModel.Vehicle>>("/RegistersVehicle/Search/", new VehicleSearchParameter { OFF_Id = OFF_Id, activeOnly = activeOnly });
        }

        public CyritiaModel.Vehicle GetSingle(int OFF_Id, int VHC_Id)
        {
            return _callerBase.RestCall<CyritiaModel.Vehicle>("/RegistersVehicle/GetSingle/", new VehicleGetSingleParameter { OFF_Id = OFF_Id, VHC_Id = VHC_Id });
        }

        public void Save(CyritiaModel.Vehicle mod)
        {
            _callerBase.RestCall<NoResult>("/RegistersVehicle/Save/", new VehicleSaveParameter { mod = mod });
        }

        /// <summary>
        /// Sends VHC_Id together with VHC_Number; what the returned bool means for that pair is
        /// decided behind RestCall.
        /// </summary>
        public bool CheckVehicleNumberInUse(int OFF_Id, int VHC_Id, string VHC_Number)
        {
            return _callerBase.RestCall<bool>("/RegistersVehicle/CheckVehicleNumberInUse/", new VehicleCheckVehicleNumberInUseParameter { OFF_Id = OFF_Id, VHC_Id = VHC_Id, VHC_Number = VHC_Number });
        }

        /// <summary>
        /// The DateTime bounds are sent as given. Nothing here checks that StartDate precedes
        /// StopDate or converts their kind, unlike GetDimensionSummary, which takes a NodaTime
        /// LocalDate.
        /// </summary>
        public List<CyritiaModel.WorkingSession> GetWorkingSessions(int OFF_Id, int VHC_Id, DateTime StartDate, DateTime StopDate)
        {
            return _callerBase.RestCall<List<CyritiaModel.WorkingSession>>("/RegistersVehicle/GetWorkingSessions/", new VehicleGetWorkingSessionsParameter{ OFF_Id = OFF_Id, VHC_Id = VHC_Id, StartDate = StartDate, StopDate = StopDate});
        }

        /// <summary>
        /// Returns typed Vehicle models, while the import-service lookup below returns an untyped
        /// DataSet for the same office.
        /// </summary>
        public List<CyritiaModel.Vehicle> GetAllForExcelExport(int OFF_Id)
        {
            return _callerBase.RestCall<List<CyritiaModel.Vehicle>>("/RegistersVehicle/GetAllForExcelExport/", new VehicleGetAllForExcelExportParameter { OFF_Id = OFF_Id });
        }

        public DataSet GetVehicleLookUpForImportService(int OFF_Id)
        {
            return _callerBase.RestCall<DataSet>("/RegistersVehicle/GetVehicleLookUpForImportService/", new VehicleGetVehicleLookUpForImportServiceParameter { OFF_Id = OFF_Id });
        }

        /// <summary>
        /// Mixes a NodaTime LocalDate with plain int ids in one parameter object; DEL_Id is
        /// forwarded as is.
        /// </summary>
        public DataSet GetDimensionSummary(int OFF_Id, int VHC_Id, LocalDate date, int DEL_Id)
        {
            return _callerBase.RestCall<DataSet>("/RegistersVehicle/GetDimensionSummary/", new VehicleGetDimensionSummaryParameter
            { OFF_Id = OFF_Id, VHC_Id = VHC_Id, date = date, DEL_Id = DEL_Id });
        }

        /// <summary>
        /// The two working-session ids are sent in the order given, as firstWSE_Id and
        /// secondWSE_Id, and nothing here checks that they differ.
        /// </summary>
        public bool MergeWorkingSession(int OFF_Id, int firstWSE_Id, int secondWSE_Id)
        {
            return _callerBase.RestCall<bool>("/RegistersVehicle/MergeWorkingSession/", new VehicleMergeWorkingSessionParameter
            { OFF_Id = OFF_Id, firstWSE_Id = firstWSE_Id, secondWSE_Id = secondWSE_Id });
        }

        /// <summary>
        /// The new password string goes into the parameter object as is; this proxy neither trims
        /// nor transforms it.
        /// </summary>
        public bool UpdatePassword(int OFF_Id, int VHC_Id, string newPassword)
        {
            return _callerBase.RestCall<bool>("/RegistersVehicle/UpdatePassword/", new VehicleUpdatePasswordParameter
            { OFF_Id = OFF_Id, VHC_Id = VHC_Id, newPassword = newPassword });
        }

        /// <summary>
        /// Takes the same arguments as UpdatePassword but uses its own route and parameter class,
        /// so in this class the two differ only in where the call is sent.
        /// </summary>
        public bool UpdatePasswordWithLegacyCaseInsensitivity(int OFF_Id, int VHC_Id, string newPassword)
        {
            return _callerBase.RestCall<bool>("/RegistersVehicle/UpdatePasswordWithLegacyCaseInsensitivity/", new VehicleUpdatePasswordWithLegacyCaseInsensitivityParameter
            { OFF_Id = OFF_Id, VHC_Id = VHC_Id, newPassword = newPassword });
        }
    }
}
