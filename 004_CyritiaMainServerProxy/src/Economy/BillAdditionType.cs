/*
 * Forwards each operation on bill addition types to the injected ICallerBase. Each method wraps
 * its arguments in a parameter object of the matching name and calls RestCall with a route under
 * /EconomyBillAdditionType/. The typed result is returned unchanged. The class keeps nothing but
 * the caller, so no method depends on another having run first. BAT_Id names the record in every
 * single-record call, and OFF_Id is sent by all of them except Save.
 */
using Cyritia.Main.Api.Model.Parameters.Economy;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Economy
{
    /// <summary>
    /// The model type shares this class's name, so it is always written as
    /// Cyritia.Main.Model.BillAdditionType to avoid resolving to the proxy itself.
    /// </summary>
    public class BillAdditionType : IEditorDataAccess, IBillAdditionType
    {
        private readonly ICallerBase _callerBase;

        public BillAdditionType(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }


        public Cyritia.Main.Model.BillAdditionType GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Cyritia.Main.Model.BillAdditionType>("/EconomyBillAdditionType/GetNew/", new BillAdditionTypeGetNewParameter() { OFF_Id = OFF_Id });
        }
        /// <summary>
        /// Unlike SetActive, which returns a bool, SetDefault returns a list, passed back straight
        /// from RestCall with no filtering or checks here.
        /// </summary>
        public List<Cyritia.Main.Model.BillAdditionType> SetDefault(int OFF_Id, int BAT_Id)
        {
            return _callerBase.RestCall<List<Cyritia.Main.Model.BillAdditionType>>("/EconomyBillAdditionType/SetDefault/", new BillAdditionTypeSetDefaultParameter() { OFF_Id = OFF_Id, BAT_Id = BAT_Id });
        }
        public bool SetActive(int OFF_Id, int BAT_Id, bool BAT_Active)
        {
            return _callerBase.RestCall<bool>("/EconomyBillAdditionType/SetActive/", new BillAdditionTypeSetActiveParameter() { OFF_Id = OFF_Id, BAT_Id = BAT_Id, BAT_Active = BAT_Active });
        }
        public bool CheckDelete(int OFF_Id, int BAT_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyBillAdditionType/CheckDelete/", new BillAdditionTypeCheckDeleteParameter() { OFF_Id = OFF_Id, BAT_Id = BAT_Id });
        }
        public bool Delete(int OFF_Id, int BAT_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyBillAdditionType/Delete/", new BillAdditionTypeDeleteParameter() { OFF_Id = OFF_Id, BAT_Id = BAT_Id });
        }
        /// <summary>
        /// Up is sent exactly as given; the direction that true stands for is decided behind
        /// RestCall, not in this method.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int BAT_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/EconomyBillAdditionType/ChangeOrder/", new BillAdditionTypeChangeOrderParameter() { OFF_Id = OFF_Id, BAT_Id = BAT_Id, Up = Up });
        }
        /// <summary>
        /// The lowercase property names falling and activeOnly belong to the parameter types and
        /// must be kept as written in these initializers.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/EconomyBillAdditionType/ChangeOrderAlpha/", new BillAdditionTypeChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling });
        }
        public List<Cyritia.Main.Model.BillAdditionType> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<Cyritia.Main.Model.BillAdditionType>>("/EconomyBillAdditionType/Search/", new BillAdditionTypeSearchParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly });
        }
        public Cyritia.Main.Model.BillAdditionType GetSingle(int OFF_Id, int BAT_Id)
        {
            return _callerBase.RestCall<Cyritia.Main.Model.BillAdditionType>("/EconomyBillAdditionType/GetSingle/", new BillAdditionTypeGetSingleParameter() { OFF_Id = OFF_Id, BAT_Id = BAT_Id });
        }
        public void Save(Cyritia.Main.Model.BillAdditionType mod)
        {
            // The NoResult value is thrown away, so this method returns nothing even when the call
            // yields a value.
            _callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/EconomyBillAdditionType/Save/", new BillAdditionTypeSaveParameter() { mod = mod });
        }

    }
}
