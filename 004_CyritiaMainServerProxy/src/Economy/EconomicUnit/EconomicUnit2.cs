/*
 * Gives a second proxy over the same EconomicUnit model as its sibling class, with the same method
 * set and signatures. It differs only in its route segment "EconomyEconomicUnitEconomicUnit2" and
 * in its own EconomicUnit2-prefixed parameter types. Each method copies its arguments into that
 * parameter object and returns what the injected caller's RestCall yields for the route. Both
 * classes implement IEconomicUnit and return global::Cyritia.Main.Model.EconomicUnit, so code
 * holding that interface can use either while the data comes from different routes.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Economy.EconomicUnit;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.EconomicUnit;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Economy.EconomicUnit
{
    public class EconomicUnit2 : IEditorDataAccess, IEconomicUnit, IEconomicUnit2
    {
        /// <summary>
        /// The only field; the proxy keeps no cache, so every call goes out through RestCall.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public EconomicUnit2(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Only OFF_Id is sent and no unit id, so the returned unit comes entirely from the route's
        /// answer.
        /// </summary>
        public global::Cyritia.Main.Model.EconomicUnit GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<global::Cyritia.Main.Model.EconomicUnit>("/EconomyEconomicUnitEconomicUnit2/GetNew/", new EconomicUnit2GetNewParameter
            {
                OFF_Id = OFF_Id
            });
        }

        /// <summary>
        /// Returns the list RestCall produces for this route, not a flag, so callers get units back
        /// from the same call that sets the default.
        /// </summary>
        public List<global::Cyritia.Main.Model.EconomicUnit> SetDefault(int OFF_Id, int EUx_Id)
        {
            return _callerBase.RestCall<List<global::Cyritia.Main.Model.EconomicUnit>>("/EconomyEconomicUnitEconomicUnit2/SetDefault/", new EconomicUnit2SetDefaultParameter
            {
                OFF_Id = OFF_Id
                , EUx_Id = EUx_Id
            });
        }

        /// <summary>
        /// EUx_Active is forwarded as given, so this one method covers both activating and
        /// deactivating a unit.
        /// </summary>
        public bool SetActive(int OFF_Id, int EUx_Id, bool EUx_Active)
        {
            return _callerBase.RestCall<bool>("/EconomyEconomicUnitEconomicUnit2/SetActive/", new EconomicUnit2SetActiveParameter
            {
                OFF_Id = OFF_Id
                , EUx_Id = EUx_Id
                , EUx_Active = EUx_Active
            });
        }

        /// <summary>
        /// Shares Delete's argument shape but uses its own route, and nothing here links the two
        /// calls.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int EUx_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyEconomicUnitEconomicUnit2/CheckDelete/", new EconomicUnit2CheckDeleteParameter
            {
                OFF_Id = OFF_Id
                , EUx_Id = EUx_Id
            });
        }

        public bool Delete(int OFF_Id, int EUx_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyEconomicUnitEconomicUnit2/Delete/", new EconomicUnit2DeleteParameter
            {
                OFF_Id = OFF_Id
                , EUx_Id = EUx_Id
            });
        }

        public bool ChangeOrder(int OFF_Id, int EUx_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/EconomyEconomicUnitEconomicUnit2/ChangeOrder/", new EconomicUnit2ChangeOrderParameter
            {
                OFF_Id = OFF_Id
                , EUx_Id = EUx_Id
                , Up = Up
            });
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/EconomyEconomicUnitEconomicUnit2/ChangeOrderAlpha/", new EconomicUnit2ChangeOrderAlphaParameter
            {
                OFF_Id = OFF_Id
                , falling = falling
            });
        }

        /// <summary>
        /// activeOnly is forwarded unchanged; no filtering happens in this class.
        /// </summary>
        public List<global::Cyritia.Main.Model.EconomicUnit> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<global::Cyritia.Main.Model.EconomicUnit>>("/EconomyEconomicUnitEconomicUnit2/Search/", new EconomicUnit2SearchParameter
            {
                OFF_Id = OFF_Id
                , activeOnly = activeOnly
            });
        }

        public global::Cyritia.Main.Model.EconomicUnit GetSingle(int OFF_Id, int EUx_Id)
        {
            return _callerBase.RestCall<global::Cyritia.Main.Model.EconomicUnit>("/EconomyEconomicUnitEconomicUnit2/GetSingle/", new EconomicUnit2GetSingleParameter
            {
                OFF_Id = OFF_Id
                , EUx_Id = EUx_Id
            });
        }

        /// <summary>
        /// RestCall&lt;NoResult&gt; is called only for its effect, and its return value is
        /// discarded.
        /// </summary>
        public void Save(global::Cyritia.Main.Model.EconomicUnit mod)
        {
            _callerBase.RestCall<NoResult>("/EconomyEconomicUnitEconomicUnit2/Save/", new EconomicUnit2SaveParameter
            {
                mod = mod
            });
        }

    }
}
