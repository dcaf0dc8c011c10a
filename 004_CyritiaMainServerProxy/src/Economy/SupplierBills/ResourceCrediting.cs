/*
 * Forwards resource-crediting operations to the server as REST requests through ICallerBase, one
 * route per method, and returns each response as the declared type. The operations cover deleting
 * manual crediting units, fetching crediting units and deliveries for auto or queue pricing,
 * preparing a pricing queue, listing deliveries for a price refresh and applying a lock. The only
 * state is the single caller field.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;

namespace Cyritia.Main.ServerProxy.Economy.SupplierBills
{
    public class ResourceCrediting : IResourceCrediting
    {
        /// <summary>
        /// Injected transport used by every method; it is never reassigned after construction.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public ResourceCrediting(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// The result is the bool returned by the route; the proxy adds no lookup of the unit
        /// beforehand.
        /// </summary>
        public bool DeleteManualResourceCreditingUnit(int OFF_Id, int RCU_Id)
        {
            return _callerBase.RestCall<bool>("/EconomySupplierBillsResourceCrediting/DeleteManualResourceCreditingUnit/", new ResourceCreditingDeleteManualResourceCreditingUnitParameter
            {
                OFF_Id = OFF_Id,
                RCU_Id = RCU_Id,
            });
        }

        public Model.Order.ResourceCreditingCalculatorUnitsAndDeliveries GetCreditingUnitsAndOrdersForAutoPricing(int OFF_Id)
        {
            return _callerBase.RestCall<Model.Order.ResourceCreditingCalculatorUnitsAndDeliveries>("/EconomySupplierBillsResourceCrediting/GetCreditingUnitsAndOrdersForAutoPricing/", new ResourceCreditingGetCreditingUnitsAndOrdersForAutoPricingParameter
            {
                OFF_Id = OFF_Id,
            });
        }

        /// <summary>
        /// The incremental and resume flags are forwarded unchanged; the proxy neither combines
        /// them nor checks them against each other.
        /// </summary>
        public int PreparePricingQueue(int OFF_Id, int DEL_Id, int SPT_Id, bool incremental, bool resume)
        {
            return _callerBase.RestCall<int>("/EconomySupplierBillsResourceCrediting/PreparePricingQueue/", new ResourceCreditingPreparePricingQueueParameter
            {
                OFF_Id = OFF_Id,
                DEL_Id = DEL_Id,
                SPT_Id = SPT_Id,
                incremental = incremental,
                resume = resume,
            });
        }

        /// <summary>
        /// batchSize and workTimeout are nullable and are sent as null when the caller omits them.
        /// agentIdentity is passed as given.
        /// </summary>
        public Model.Order.ResourceCreditingCalculatorUnitsAndDeliveries GetCreditingUnitsAndOrdersForQueuePricing(int OFF_Id, string agentIdentity, int? batchSize, int? workTimeout)
        {
            return _callerBase.RestCall<Model.Order.ResourceCreditingCalculatorUnitsAndDeliveries>("/EconomySupplierBillsResourceCrediting/GetCreditingUnitsAndOrdersForQueuePricing/", new ResourceCreditingGetCreditingUnitsAndOrdersForQueuePricingParameter
            {
                OFF_Id = OFF_Id,
                agentIdentity = agentIdentity,
                batchSize = batchSize,
                workTimeout = workTimeout,
            });
        }

        /// <summary>
        /// Sends an empty parameter object. It is the only method in this class without an OFF_Id,
        /// so this code does not scope the request to an office.
        /// </summary>
        public List<Model.Order.Delivery> GetOrdersForLookupPriceRefresh()
        {
            return _callerBase.RestCall<List<Model.Order.Delivery>>("/EconomySupplierBillsResourceCrediting/GetOrdersForLookupPriceRefresh/", new ResourceCreditingGetOrdersForLookupPriceRefreshParameter());
        }

        /// <summary>
        /// force, SessionGuid and UserName go to the server untouched; the lock outcome comes back
        /// as a DataSet, not a bool.
        /// </summary>
        public DataSet ApplyLock(int OFF_Id, string SessionGuid, string UserName, bool force)
        {
            return _callerBase.RestCall<DataSet>("/EconomySupplierBillsResourceCrediting/ApplyLock/", new ResourceCreditingApplyLockParameter
            {
                OFF_Id = OFF_Id,
                SessionGuid = SessionGuid,
                UserName = UserName,
                force = force,
            });
        }
    }
}
