/*
 * Forwards inter-company code operations to a remote service: each method copies its arguments
 * into a matching parameter object and passes it to RestCall on the injected ICallerBase, with a
 * fixed route under /RegistersInterCompanyCode/ and null as the third argument. The only shared
 * state is that caller, set once in the constructor. Results come back from RestCall typed per
 * method, and nothing here catches an exception it throws.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Registers
{
    public class InterCompanyCode : IEditorDataAccess, IInterCompanyCode
    {
        /// <summary>
        /// Every method uses this caller, and because it is readonly it cannot be swapped after
        /// construction.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public InterCompanyCode(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public Model.InterCompanyCode GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Model.InterCompanyCode>(
                "/RegistersInterCompanyCode/GetNew/", new InterCompanyCodeGetNewParameter { OFF_Id = OFF_Id }, null);
        }
        /// <summary>
        /// Returns a list of records rather than a bool, typed as whatever RestCall yields for this
        /// route.
        /// </summary>
        public List<Model.InterCompanyCode> SetDefault(int OFF_Id, int ICC_Id)
        {
            return _callerBase.RestCall<List<Model.InterCompanyCode>>(
                "/RegistersInterCompanyCode/SetDefault/", new InterCompanyCodeSetDefaultParameter { OFF_Id = OFF_Id, ICC_Id = ICC_Id }, null);
        }
        public bool SetActive(int OFF_Id, int ICC_Id, bool ICC_Active)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersInterCompanyCode/SetActive/", new InterCompanyCodeSetActiveParameter { OFF_Id = OFF_Id, ICC_Id = ICC_Id, ICC_Active = ICC_Active }, null);
        }
        /// <summary>
        /// CheckDelete and Delete send the same two ids to separate routes, and this class never
        /// calls one before the other, so any check-then-delete order is up to the caller.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int ICC_Id)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersInterCompanyCode/CheckDelete/", new InterCompanyCodeCheckDeleteParameter { OFF_Id = OFF_Id, ICC_Id = ICC_Id }, null);
        }
        public bool Delete(int OFF_Id, int ICC_Id)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersInterCompanyCode/Delete/", new InterCompanyCodeDeleteParameter { OFF_Id = OFF_Id, ICC_Id = ICC_Id }, null);
        }
        public bool ChangeOrder(int OFF_Id, int ICC_Id, bool Up)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersInterCompanyCode/ChangeOrder/", new InterCompanyCodeChangeOrderParameter { OFF_Id = OFF_Id, ICC_Id = ICC_Id, Up = Up }, null);
        }
        /// <summary>
        /// Sends no record id, only OFF_Id and the falling flag.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersInterCompanyCode/ChangeOrderAlpha/", new InterCompanyCodeChangeOrderAlphaParameter { OFF_Id = OFF_Id, falling = falling }, null);
        }
        public List<Model.InterCompanyCode> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<Model.InterCompanyCode>>(
                "/RegistersInterCompanyCode/Search/", new InterCompanyCodeSearchParameter { OFF_Id = OFF_Id, activeOnly = activeOnly }, null);
        }
        public Model.InterCompanyCode GetSingle(int OFF_Id, int ICC_Id)
        {
            return _callerBase.RestCall<Model.InterCompanyCode>(
                "/RegistersInterCompanyCode/GetSingle/", new InterCompanyCodeGetSingleParameter { OFF_Id = OFF_Id, ICC_Id = ICC_Id }, null);
        }
        /// <summary>
        /// The NoResult reply is discarded, so Save returns nothing; any failure that RestCall
        /// raises reaches the caller as an exception.
        /// </summary>
        public void Save(Model.InterCompanyCode mod)
        {
            _callerBase.RestCall<NoResult>(
                "/RegistersInterCompanyCode/Save/", new InterCompanyCodeSaveParameter { mod = mod }, null);
        }
    }
}
