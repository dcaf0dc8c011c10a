/*
 * Sends each bank register operation to a remote endpoint instead of running it locally. Every
 * method packs its arguments into its own parameter object. It passes that object, with a fixed
 * route under /RegistersBank/, to the shared ICallerBase.RestCall and returns the reply typed as
 * the method's result. The only state is the injected caller, so the methods can be called in any
 * order.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;

namespace Cyritia.Main.ServerProxy.Registers
{
    public class Bank : IEditorDataAccess, IBank
    {
        /// <summary>
        /// The one dependency every method goes through. It is set once in the constructor and
        /// never reassigned.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public Bank(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public Main.Model.Bank GetNew(int OFF_Id) => _callerBase.RestCall<Main.Model.Bank>(@"/RegistersBank/GetNew/", new BankGetNewParameter { OFF_Id = OFF_Id });
        /// <summary>
        /// Unlike SetActive, Delete and the order calls, SetDefault reads its reply as a list of
        /// Bank rather than a bool, so records come back from the same round trip.
        /// </summary>
        public List<Main.Model.Bank> SetDefault(int OFF_Id, int BAN_Id) => _callerBase.RestCall<List<Main.Model.Bank>>(@"/RegistersBank/SetDefault/", new BankSetDefaultParameter { OFF_Id = OFF_Id, BAN_Id = BAN_Id });
        public bool SetActive(int OFF_Id, int BAN_Id, bool BAN_Active) => _callerBase.RestCall<bool>(@"/RegistersBank/SetActive/", new BankSetActiveParameter { OFF_Id = OFF_Id, BAN_Id = BAN_Id, BAN_Active = BAN_Active });
        public bool CheckDelete(int OFF_Id, int BAN_Id) => _callerBase.RestCall<bool>(@"/RegistersBank/CheckDelete/", new BankCheckDeleteParameter { OFF_Id = OFF_Id, BAN_Id = BAN_Id });
        public bool Delete(int OFF_Id, int BAN_Id) => _callerBase.RestCall<bool>(@"/RegistersBank/Delete/", new BankDeleteParameter { OFF_Id = OFF_Id, BAN_Id = BAN_Id });
        public bool ChangeOrder(int OFF_Id, int BAN_Id, bool Up) => _callerBase.RestCall<bool>(@"/RegistersBank/ChangeOrder/", new BankChangeOrderParameter { OFF_Id = OFF_Id, BAN_Id = BAN_Id, Up = Up });
        /// <summary>
        /// No BAN_Id is sent here; the request carries only OFF_Id and the falling flag.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling) => _callerBase.RestCall<bool>(@"/RegistersBank/ChangeOrderAlpha/", new BankChangeOrderAlphaParameter { OFF_Id = OFF_Id, falling = falling });
        public List<Main.Model.Bank> Search(int OFF_Id, bool activeOnly) => _callerBase.RestCall<List<Main.Model.Bank>>(@"/RegistersBank/Search/", new BankSearchParameter { OFF_Id = OFF_Id, activeOnly = activeOnly });
        public Main.Model.Bank GetSingle(int OFF_Id, int BAN_Id) => _callerBase.RestCall<Main.Model.Bank>(@"/RegistersBank/GetSingle/", new BankGetSingleParameter { OFF_Id = OFF_Id, BAN_Id = BAN_Id });
        /// <summary>
        /// Save expects no payload back, so NoResult fills the type argument of the generic
        /// RestCall.
        /// </summary>
        public void Save(Main.Model.Bank mod) => _callerBase.RestCall<NoResult>(@"/RegistersBank/Save/", new BankSaveParameter { mod = mod });
    }
}
