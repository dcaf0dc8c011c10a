/*
 * Sends every subcontractor register operation to the server through a shared REST caller. Each
 * public method creates a new parameter object of its own type, copies its arguments into it, and
 * passes it with a fixed route string to ICallerBase.RestCall. The method returns whatever that
 * call yields, typed as the method's result. The injected caller is the only state, and nothing is
 * cached, so each call is one independent round trip. The proxy imposes no call order between its
 * methods.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;
using System.Collections.Generic;
using System.Data;


namespace Cyritia.Main.ServerProxy.Registers
{
    /// <summary>
    /// Model types are written out as Cyritia.Main.Model.Subcontractor because, inside this class,
    /// the bare name Subcontractor would refer to this proxy class.
    /// </summary>
    public class Subcontractor : IEditorDataAccess, ISubcontractor
    {
        /// <summary>
        /// Assigned once in the constructor and used by every method as the only route to the
        /// server.
        /// </summary>
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// The caller is stored without a null check, so a null argument only shows up as a
        /// NullReferenceException on the first method call.
        /// </summary>
        public Subcontractor(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public Cyritia.Main.Model.Subcontractor GetNew(int OFF_Id)
        {
            SubcontractorGetNewParameter parameter = new SubcontractorGetNewParameter();
            parameter.OFF_Id = OFF_Id;

            // Each route is "/Registers" plus the entity name plus the method name, with slashes,
            // so GetNew here goes to "/RegistersSubcontractor/GetNew/". The routes are string
            // literals, so renaming a method does not change the route it calls.
            return _callerBase.RestCall<Cyritia.Main.Model.Subcontractor>("/RegistersSubcontractor/GetNew/", parameter);
        }

        public bool SetActive(int OFF_Id, int SCO_Id, bool SCO_Active)
        {
            SubcontractorSetActiveParameter parameter = new SubcontractorSetActiveParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SCO_Id = SCO_Id;
            parameter.SCO_Active = SCO_Active;

            // The bool is passed back exactly as RestCall returns it; this proxy attaches no
            // meaning of its own to true or false.
            return _callerBase.RestCall<bool>("/RegistersSubcontractor/SetActive/", parameter);
        }

        public bool CheckDelete(int OFF_Id, int SCO_Id)
        {
            SubcontractorCheckDeleteParameter parameter = new SubcontractorCheckDeleteParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SCO_Id = SCO_Id;

            return _callerBase.RestCall<bool>("/RegistersSubcontractor/CheckDelete/", parameter);
        }

        public bool Delete(int OFF_Id, int SCO_Id)
        {
            SubcontractorDeleteParameter parameter = new SubcontractorDeleteParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SCO_Id = SCO_Id;

            // Delete sends its request directly and does not call CheckDelete first; any check
            // before deleting is up to the code that calls these methods.
            return _callerBase.RestCall<bool>("/RegistersSubcontractor/Delete/", parameter);
        }

        /// <summary>
        /// Only SCO_Id and the Up flag describe the move; no target position or neighbouring record
        /// id is sent.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int SCO_Id, bool Up)
        {
            SubcontractorChangeOrderParameter parameter = new SubcontractorChangeOrderParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SCO_Id = SCO_Id;
            parameter.Up = Up;

            return _callerBase.RestCall<bool>("/RegistersSubcontractor/ChangeOrder/", parameter);
        }

        /// <summary>
        /// No record id is sent here, only the office and the falling flag.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            SubcontractorChangeOrderAlphaParameter parameter = new SubcontractorChangeOrderAlphaParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.falling = falling;

            return _callerBase.RestCall<bool>("/RegistersSubcontractor/ChangeOrderAlpha/", parameter);
        }

        public List<Cyritia.Main.Model.Subcontractor> Search(int OFF_Id, bool activeOnly)
        {
            SubcontractorSearchParameter parameter = new SubcontractorSearchParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.activeOnly = activeOnly;

            return _callerBase.RestCall<List<Cyritia.Main.Model.Subcontractor>>("/RegistersSubcontractor/Search/", parameter);
        }

        public Cyritia.Main.Model.Subcontractor GetSingle(int OFF_Id, int SCO_Id)
        {
            SubcontractorGetSingleParameter parameter = new SubcontractorGetSingleParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SCO_Id = SCO_Id;

            return _callerBase.RestCall<Cyritia.Main.Model.Subcontractor>("/RegistersSubcontractor/GetSingle/", parameter);
        }

        /// <summary>
        /// Only the model is placed in the parameter, and OFF_Id is not set separately. The result
        /// is requested as NoResult and then discarded, so the caller of Save gets no success value
        /// back.
        /// </summary>
        public void Save(Cyritia.Main.Model.Subcontractor mod)
        {
            SubcontractorSaveParameter parameter = new SubcontractorSaveParameter();
            parameter.mod = mod;

            _callerBase.RestCall<NoResult>("/RegistersSubcontractor/Save/", parameter);
        }

        /// <summary>
        /// The record's own SCO_Id is sent together with SCO_Code, so the server receives both the
        /// record's identity and the value being checked.
        /// </summary>
        public bool CheckSubcontractorCodeInUse(int OFF_Id, int SCO_Id, string SCO_Code)
        {
            SubcontractorCheckSubcontractorCodeInUseParameter parameter = new SubcontractorCheckSubcontractorCodeInUseParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SCO_Id = SCO_Id;
            parameter.SCO_Code = SCO_Code;

            return _callerBase.RestCall<bool>("/RegistersSubcontractor/CheckSubcontractorCodeInUse/", parameter);
        }

        /// <summary>
        /// Built the same way as the code check, but it sends SCO_LedgerNumber to its own route.
        /// </summary>
        public bool CheckSubcontractorLedgerNumberInUse(int OFF_Id, int SCO_Id, string SCO_LedgerNumber)
        {
            SubcontractorCheckSubcontractorLedgerNumberInUseParameter parameter = new SubcontractorCheckSubcontractorLedgerNumberInUseParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SCO_Id = SCO_Id;
            parameter.SCO_LedgerNumber = SCO_LedgerNumber;

            return _callerBase.RestCall<bool>("/RegistersSubcontractor/CheckSubcontractorLedgerNumberInUse/", parameter);
        }

        public List<Cyritia.Main.Model.Subcontractor> GetAllForExcelExport(int OFF_Id)
        {
            SubcontractorGetAllForExcelExportParameter parameter = new SubcontractorGetAllForExcelExportParameter();
            parameter.OFF_Id = OFF_Id;

            return _callerBase.RestCall<List<Cyritia.Main.Model.Subcontractor>>("/RegistersSubcontractor/GetAllForExcelExport/", parameter);
        }

        /// <summary>
        /// Returns a DataSet instead of model objects; its tables and columns are whatever the
        /// server's response contains.
        /// </summary>
        public DataSet GetSubcontractorLookUpForImportService(int OFF_Id)
        {
            SubcontractorGetSubcontractorLookUpForImportServiceParameter parameter = new SubcontractorGetSubcontractorLookUpForImportServiceParameter();
            parameter.OFF_Id = OFF_Id;

            return _callerBase.RestCall<DataSet>("/RegistersSubcontractor/GetSubcontractorLookUpForImportService/", parameter);
        }

        /// <summary>
        /// newPassword is copied into the parameter exactly as given; this proxy neither transforms
        /// nor checks it before sending.
        /// </summary>
        public bool UpdatePassword(int OFF_Id, int SCO_Id, string newPassword)
        {
            SubcontractorUpdatePasswordParameter parameter = new SubcontractorUpdatePasswordParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SCO_Id = SCO_Id;
            parameter.newPassword = newPassword;


            return _callerBase.RestCall<bool>("/RegistersSubcontractor/UpdatePassword/", parameter);
        }
    }
}
