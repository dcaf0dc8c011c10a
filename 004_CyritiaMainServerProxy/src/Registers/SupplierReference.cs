/*
 * Sends supplier reference register operations to the server through a shared REST caller. Each
 * method creates a new typed parameter, copies its arguments into it, and returns what
 * ICallerBase.RestCall yields for a fixed "/RegistersSupplierReference/..." route. GetNew, Search
 * and GetSingle also send SRE_SUP_Id, while the other methods identify a record by OFF_Id and
 * SRE_Id alone. The injected caller is the only state.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;
using System.Collections.Generic;


namespace Cyritia.Main.ServerProxy.Registers
{
    /// <summary>
    /// Model types are fully qualified as Cyritia.Main.Model.SupplierReference because the bare
    /// name would refer to this proxy class.
    /// </summary>
    public class SupplierReference : IEditorDataAccess, ISupplierReference
    {
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// The caller is stored without a null check, so a null value fails on the first method
        /// call.
        /// </summary>
        public SupplierReference(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Takes SRE_SUP_Id in addition to the office, so the new record is requested for a
        /// specific value of that id.
        /// </summary>
        public Cyritia.Main.Model.SupplierReference GetNew(int OFF_Id, int SRE_SUP_Id)
        {
            SupplierReferenceGetNewParameter parameter = new SupplierReferenceGetNewParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SRE_SUP_Id = SRE_SUP_Id;

            return _callerBase.RestCall<Cyritia.Main.Model.SupplierReference>("/RegistersSupplierReference/GetNew/", parameter);
        }

        /// <summary>
        /// Returns the list of references that the server sends back, not a bool.
        /// </summary>
        public List<Cyritia.Main.Model.SupplierReference> SetDefault(int OFF_Id, int SRE_Id)
        {
            SupplierReferenceSetDefaultParameter parameter = new SupplierReferenceSetDefaultParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SRE_Id = SRE_Id;

            return _callerBase.RestCall<List<Cyritia.Main.Model.SupplierReference>>("/RegistersSupplierReference/SetDefault/", parameter);
        }

        public bool SetActive(int OFF_Id, int SRE_Id, bool SRE_Active)
        {
            SupplierReferenceSetActiveParameter parameter = new SupplierReferenceSetActiveParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SRE_Id = SRE_Id;
            parameter.SRE_Active = SRE_Active;

            return _callerBase.RestCall<bool>("/RegistersSupplierReference/SetActive/", parameter);
        }

        public bool CheckDelete(int OFF_Id, int SRE_Id)
        {
            SupplierReferenceCheckDeleteParameter parameter = new SupplierReferenceCheckDeleteParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SRE_Id = SRE_Id;

            return _callerBase.RestCall<bool>("/RegistersSupplierReference/CheckDelete/", parameter);
        }

        public bool Delete(int OFF_Id, int SRE_Id)
        {
            SupplierReferenceDeleteParameter parameter = new SupplierReferenceDeleteParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SRE_Id = SRE_Id;

            // Sends its request without calling CheckDelete; code that calls these methods chooses
            // whether to check first.
            return _callerBase.RestCall<bool>("/RegistersSupplierReference/Delete/", parameter);
        }

        public bool ChangeOrder(int OFF_Id, int SRE_Id, bool Up)
        {
            SupplierReferenceChangeOrderParameter parameter = new SupplierReferenceChangeOrderParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SRE_Id = SRE_Id;
            parameter.Up = Up;

            return _callerBase.RestCall<bool>("/RegistersSupplierReference/ChangeOrder/", parameter);
        }

        /// <summary>
        /// Sends neither SRE_SUP_Id nor SRE_Id, only the office and the falling flag.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            SupplierReferenceChangeOrderAlphaParameter parameter = new SupplierReferenceChangeOrderAlphaParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.falling = falling;

            return _callerBase.RestCall<bool>("/RegistersSupplierReference/ChangeOrderAlpha/", parameter);
        }

        /// <summary>
        /// Filters by SRE_SUP_Id as well as the office and the active flag, unlike
        /// ChangeOrderAlpha.
        /// </summary>
        public List<Cyritia.Main.Model.SupplierReference> Search(int OFF_Id, int SRE_SUP_Id, bool activeOnly)
        {
            SupplierReferenceSearchParameter parameter = new SupplierReferenceSearchParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SRE_SUP_Id = SRE_SUP_Id;
            parameter.activeOnly = activeOnly;

            return _callerBase.RestCall<List<Cyritia.Main.Model.SupplierReference>>("/RegistersSupplierReference/Search/", parameter);
        }

        /// <summary>
        /// Sends both SRE_Id and SRE_SUP_Id, so a caller must supply both ids to fetch one record.
        /// </summary>
        public Cyritia.Main.Model.SupplierReference GetSingle(int OFF_Id, int SRE_Id, int SRE_SUP_Id)
        {
            SupplierReferenceGetSingleParameter parameter = new SupplierReferenceGetSingleParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SRE_Id = SRE_Id;
            parameter.SRE_SUP_Id = SRE_SUP_Id;

            return _callerBase.RestCall<Cyritia.Main.Model.SupplierReference>("/RegistersSupplierReference/GetSingle/", parameter);
        }

        /// <summary>
        /// Only mod is sent. The NoResult reply is discarded, so Save returns nothing to its
        /// caller.
        /// </summary>
        public void Save(Cyritia.Main.Model.SupplierReference mod)
        {
            SupplierReferenceSaveParameter parameter = new SupplierReferenceSaveParameter();
            parameter.mod = mod;

            _callerBase.RestCall<NoResult>("/RegistersSupplierReference/Save/", parameter);
        }

        /// <summary>
        /// newPassword is copied into the parameter exactly as passed; this proxy does nothing else
        /// with it.
        /// </summary>
        public bool UpdatePassword(int OFF_Id, int SRE_Id, string newPassword)
        {
            SupplierReferenceUpdatePasswordParameter parameter = new SupplierReferenceUpdatePasswordParameter();
            parameter.OFF_Id = OFF_Id;
            parameter.SRE_Id = SRE_Id;
            parameter.newPassword = newPassword;


            return _callerBase.RestCall<bool>("/RegistersSupplierReference/UpdatePassword/", parameter);
        }
    }
}
