/*
 * Forwards cost pool operations to routes under /RegistersCustomersCostPool/ through the injected
 * ICallerBase. Each method packs its arguments into its own parameter object, passes that object
 * and a fixed route string to RestCall, and returns the typed value it gets back. The class holds
 * no state besides that one caller, so calls do not depend on each other and may come in any
 * order. Any rule about deleting, ordering or defaults lies behind RestCall, not in this class.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers.Customers;
using Cyritia.Main.Model;
using CyritiaModel = Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers.Customers;
using Cyritia.Main.Utility;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Registers.Customers
{
    /// <summary>
    /// Implements both IEditorDataAccess and ICostPool, so one instance can be given to code that
    /// expects either contract.
    /// </summary>
    public class CostPool : IEditorDataAccess, ICostPool
    {
        /// <summary>
        /// This is the only dependency, and every method goes through it; the constructor does not
        /// null-check it, so a null caller fails only at the first method call.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public CostPool(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public CyritiaModel.CostPool GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<CyritiaModel.CostPool>("/RegistersCustomersCostPool/GetNew/", new CostPoolGetNewParameter { OFF_Id = OFF_Id });
        }

        /// <summary>
        /// Returns the list of pools that RestCall yields for this route rather than a success
        /// flag, so callers get a collection back from a single id.
        /// </summary>
        public List<CyritiaModel.CostPool> SetDefault(int OFF_Id, int CCP_Id)
        {
            return _callerBase.RestCall<List<CyritiaModel.CostPool>>("/RegistersCustomersCostPool/SetDefault/", new CostPoolSetDefaultParameter { OFF_Id = OFF_Id, CCP_Id = CCP_Id});
        }

        public bool SetActive(int OFF_Id, int CCP_Id, bool CCP_Active)
        {
            return _callerBase.RestCall<bool>("/RegistersCustomersCostPool/SetActive/", new CostPoolSetActiveParameter { OFF_Id = OFF_Id, CCP_Id = CCP_Id, CCP_Active = CCP_Active});
        }

        public bool CheckDelete(int OFF_Id, int CCP_Id)
        {
            return _callerBase.RestCall<bool>("/RegistersCustomersCostPool/CheckDelete/", new CostPoolCheckDeleteParameter { OFF_Id = OFF_Id, CCP_Id = CCP_Id });
        }

        public bool Delete(int OFF_Id, int CCP_Id)
        {
            return _callerBase.RestCall<bool>("/RegistersCustomersCostPool/Delete/", new CostPoolDeleteParameter { OFF_Id = OFF_Id, CCP_Id = CCP_Id });
        }

        public bool ChangeOrder(int OFF_Id, int CCP_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/RegistersCustomersCostPool/ChangeOrder/", new CostPoolChangeOrderParameter { OFF_Id = OFF_Id, CCP_Id = CCP_Id, Up = Up});
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            // Only OFF_Id and the falling flag are sent, so this call carries no item id and acts
            // on the office as a whole.
            return _callerBase.RestCall<bool>("/RegistersCustomersCostPool/ChangeOrderAlpha/", new CostPoolChangeOrderAlphaParameter { OFF_Id = OFF_Id, falling = falling});
        }

        public List<CyritiaModel.CostPool> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<CyritiaModel.CostPool>>("/RegistersCustomersCostPool/Search/", new CostPoolSearchParameter { OFF_Id = OFF_Id, activeOnly = activeOnly });
        }

        public CyritiaModel.CostPool GetSingle(int OFF_Id, int CCP_Id)
        {
            return _callerBase.RestCall<CyritiaModel.CostPool>("/RegistersCustomersCostPool/GetSingle/", new CostPoolGetSingleParameter { OFF_Id = OFF_Id, CCP_Id = CCP_Id });
        }

        /// <summary>
        /// Save sends only the model, with no separate OFF_Id. The NoResult type argument fits the
        /// generic call, and its value is discarded, so nothing comes back to the caller.
        /// </summary>
        public void Save(CyritiaModel.CostPool mod)
        {
            _callerBase.RestCall<NoResult>("/RegistersCustomersCostPool/Save/", new CostPoolSaveParameter { mod = mod });
        }
    }
}
