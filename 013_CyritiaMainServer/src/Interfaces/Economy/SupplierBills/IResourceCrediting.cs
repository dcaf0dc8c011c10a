/*
 * Declares how crediting units and deliveries are fetched for pricing, either directly or through
 * a queue, plus unit deletion, refresh lookup and locking.
 */
using Cyritia.Main.Model.Order;
using System.Data;
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Economy.SupplierBills
{
    public interface IResourceCrediting
    {
        bool DeleteManualResourceCreditingUnit(int OFF_Id, int RCU_Id);

        ResourceCreditingCalculatorUnitsAndDeliveries GetCreditingUnitsAndOrdersForAutoPricing(int OFF_Id);
        /// <summary>
        /// PreparePricingQueue fills a queue for a DEL_Id and SPT_Id; incremental and resume change
        /// how. GetCreditingUnitsAndOrdersForQueuePricing then reads work by agentIdentity, with an
        /// optional batch size and timeout.
        /// </summary>
        int PreparePricingQueue(int OFF_Id, int DEL_Id, int SPT_Id, bool incremental, bool resume);
        ResourceCreditingCalculatorUnitsAndDeliveries GetCreditingUnitsAndOrdersForQueuePricing(int OFF_Id, string agentIdentity, int? batchSize, int? workTimeout);
        List<Delivery> GetOrdersForLookupPriceRefresh();

        /// <summary>
        /// Takes a session guid and user name; force is passed through to the lock request.
        /// </summary>
        DataSet ApplyLock(int OFF_Id, string SessionGuid, string UserName, bool force);
    }
}
