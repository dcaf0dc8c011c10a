/*
 * Forwards each economic-unit operation to a remote route. It copies the method's arguments into a
 * matching parameter object and hands the route string and that object to the injected caller's
 * RestCall, returning the result typed as the method's return type. Each route joins the namespace
 * segments after ServerProxy with the class name, then adds the method name, so GetNew becomes
 * "/EconomyEconomicUnitEconomicUnit1/GetNew/". The class holds no state besides the caller, so it
 * enforces no call order; any rule such as checking before deleting rests with whatever answers
 * the route.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Economy.EconomicUnit;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.EconomicUnit;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Economy.EconomicUnit
{
    public class EconomicUnit1 : IEditorDataAccess, IEconomicUnit, IEconomicUnit1
    {
        /// <summary>
        /// The only field, and every method sends its call through it.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public EconomicUnit1(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public global::Cyritia.Main.Model.EconomicUnit GetNew(int OFF_Id)
        {
            // Route strings are literals, so renaming this class or a method leaves the route as
            // it was; a route changes only by editing its string.
            return _callerBase.RestCall<global::Cyritia.Main.Model.EconomicUnit>("/EconomyEconomicUnitEconomicUnit1/GetNew/", new EconomicUnit1GetNewParameter
            {
                OFF_Id = OFF_Id
            });
        }

        /// <summary>
        /// Unlike the bool-returning mutators below, this returns the list of economic units that
        /// RestCall yields rather than a success flag.
        /// </summary>
        public List<global::Cyritia.Main.Model.EconomicUnit> SetDefault(int OFF_Id, int EUx_Id)
        {
            return _callerBase.RestCall<List<global::Cyritia.Main.Model.EconomicUnit>>("/EconomyEconomicUnitEconomicUnit1/SetDefault/", new EconomicUnit1SetDefaultParameter
            {
                OFF_Id = OFF_Id
                , EUx_Id = EUx_Id
            });
        }

        public bool SetActive(int OFF_Id, int EUx_Id, bool EUx_Active)
        {
            return _callerBase.RestCall<bool>("/EconomyEconomicUnitEconomicUnit1/SetActive/", new EconomicUnit1SetActiveParameter
            {
                OFF_Id = OFF_Id
                , EUx_Id = EUx_Id
                , EUx_Active = EUx_Active
            });
        }

        /// <summary>
        /// CheckDelete and Delete send identical OFF_Id and EUx_Id pairs to different routes; the
        /// proxy never calls one before the other.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int EUx_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyEconomicUnitEconomicUnit1/CheckDelete/", new EconomicUnit1CheckDeleteParameter
            {
                OFF_Id = OFF_Id
                , EUx_Id = EUx_Id
            });
        }

        public bool Delete(int OFF_Id, int EUx_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyEconomicUnitEconomicUnit1/Delete/", new EconomicUnit1DeleteParameter
            {
                OFF_Id = OFF_Id
                , EUx_Id = EUx_Id
            });
        }

        /// <summary>
        /// Up travels unchanged in the parameter object, so the receiving side decides which
        /// direction true means.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int EUx_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/EconomyEconomicUnitEconomicUnit1/ChangeOrder/", new EconomicUnit1ChangeOrderParameter
            {
                OFF_Id = OFF_Id
                , EUx_Id = EUx_Id
                , Up = Up
            });
        }

        /// <summary>
        /// No unit id is sent, only OFF_Id and falling, so the reordering is not tied to a single
        /// unit.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/EconomyEconomicUnitEconomicUnit1/ChangeOrderAlpha/", new EconomicUnit1ChangeOrderAlphaParameter
            {
                OFF_Id = OFF_Id
                , falling = falling
            });
        }

        public List<global::Cyritia.Main.Model.EconomicUnit> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<global::Cyritia.Main.Model.EconomicUnit>>("/EconomyEconomicUnitEconomicUnit1/Search/", new EconomicUnit1SearchParameter
            {
                OFF_Id = OFF_Id
                , activeOnly = activeOnly
            });
        }

        public global::Cyritia.Main.Model.EconomicUnit GetSingle(int OFF_Id, int EUx_Id)
        {
            return _callerBase.RestCall<global::Cyritia.Main.Model.EconomicUnit>("/EconomyEconomicUnitEconomicUnit1/GetSingle/", new EconomicUnit1GetSingleParameter
            {
                OFF_Id = OFF_Id
                , EUx_Id = EUx_Id
            });
        }

        /// <summary>
        /// Save has no return value, so it asks RestCall for NoResult and drops whatever comes
        /// back.
        /// </summary>
        public void Save(global::Cyritia.Main.Model.EconomicUnit mod)
        {
            _callerBase.RestCall<NoResult>("/EconomyEconomicUnitEconomicUnit1/Save/", new EconomicUnit1SaveParameter
            {
                mod = mod
            });
        }

    }
}
