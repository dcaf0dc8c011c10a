/*
 * Client-side proxy for bank account records. Every method packs its arguments into a matching
 * parameter object and passes it, with a fixed route string, to the injected ICallerBase's
 * RestCall, then returns that call's result as the requested type. The only state is the caller,
 * so the calls are independent and no order is enforced here; for example, Delete does not run
 * CheckDelete first. Every method except Save sends OFF_Id along with its other arguments.
 */
using Cyritia.Main.Api.Model.Parameters.Economy;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Economy
{
    /// <summary>
    /// Inside this namespace the bare name BankAccount resolves to this proxy class, not the model,
    /// so the model type is spelled out in full as Cyritia.Main.Model.BankAccount.
    /// </summary>
    public class BankAccount : IEditorDataAccess, IBankAccount
    {
        /// <summary>
        /// Assigned once in the constructor and used by all methods; a null caller is not checked
        /// and would only fail when a method first calls it.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public BankAccount(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }


        public Cyritia.Main.Model.BankAccount GetNew(int OFF_Id)
        {
            // Only the route string picks the remote operation, so renaming this method leaves the
            // call unchanged, but editing the string changes it.
            return _callerBase.RestCall<Cyritia.Main.Model.BankAccount>("/EconomyBankAccount/GetNew/", new BankAccountGetNewParameter() { OFF_Id = OFF_Id });
        }
        public List<Cyritia.Main.Model.BankAccount> SetDefault(int OFF_Id, int BAA_Id)
        {
            return _callerBase.RestCall<List<Cyritia.Main.Model.BankAccount>>("/EconomyBankAccount/SetDefault/", new BankAccountSetDefaultParameter() { OFF_Id = OFF_Id, BAA_Id = BAA_Id });
        }
        public bool SetActive(int OFF_Id, int BAA_Id, bool BAA_Active)
        {
            return _callerBase.RestCall<bool>("/EconomyBankAccount/SetActive/", new BankAccountSetActiveParameter() { OFF_Id = OFF_Id, BAA_Id = BAA_Id, BAA_Active = BAA_Active });
        }
        public bool CheckDelete(int OFF_Id, int BAA_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyBankAccount/CheckDelete/", new BankAccountCheckDeleteParameter() { OFF_Id = OFF_Id, BAA_Id = BAA_Id });
        }
        public bool Delete(int OFF_Id, int BAA_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyBankAccount/Delete/", new BankAccountDeleteParameter() { OFF_Id = OFF_Id, BAA_Id = BAA_Id });
        }
        public bool ChangeOrder(int OFF_Id, int BAA_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/EconomyBankAccount/ChangeOrder/", new BankAccountChangeOrderParameter() { OFF_Id = OFF_Id, BAA_Id = BAA_Id, Up = Up });
        }
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/EconomyBankAccount/ChangeOrderAlpha/", new BankAccountChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling });
        }
        public List<Cyritia.Main.Model.BankAccount> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<Cyritia.Main.Model.BankAccount>>("/EconomyBankAccount/Search/", new BankAccountSearchParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly });
        }
        public Cyritia.Main.Model.BankAccount GetSingle(int OFF_Id, int BAA_Id)
        {
            return _callerBase.RestCall<Cyritia.Main.Model.BankAccount>("/EconomyBankAccount/GetSingle/", new BankAccountGetSingleParameter() { OFF_Id = OFF_Id, BAA_Id = BAA_Id });
        }
        public void Save(Cyritia.Main.Model.BankAccount mod)
        {
            // NoResult is requested only to fill the generic argument; the value returned is
            // discarded, so Save gives its caller nothing to check.
            _callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/EconomyBankAccount/Save/", new BankAccountSaveParameter() { mod = mod });
        }

    }
}
