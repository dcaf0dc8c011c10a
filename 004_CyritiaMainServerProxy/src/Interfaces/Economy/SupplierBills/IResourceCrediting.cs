/*
 * Declares resource crediting unit operations: deleting manual units, marking units priced or
 * inactive, loading units and deliveries for automatic or queued pricing, preparing the pricing
 * queue, archiving or deleting prices, refreshing income and cost, and a session lock.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.SupplierBills
{
    using System.Data;

    using global::Cyritia.Main.Model.Order;

    public interface IResourceCrediting
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        bool DeleteManualResourceCreditingUnit(int OFF_Id, int RCU_Id);

        bool SetCreditingUnitPriced(int OFF_Id, int RCU_Id);

        bool SetCreditingUnitInactive(int OFF_Id, int RCU_Id);

        ResourceCreditingCalculatorUnitsAndDeliveries GetCreditingUnitsAndOrdersForAutoPricing(int OFF_Id);

        int PreparePricingQueue(int OFF_Id, int DEL_Id, int SPT_Id, bool incremental, bool resume);

        ResourceCreditingCalculatorUnitsAndDeliveries GetCreditingUnitsAndOrdersForQueuePricing(int OFF_Id, int SUP_Id, int SCO_Id, bool doNotStartByDeletingPreviousPass);

        bool ArchiveManualPricesForCreditingUnit(int OFF_Id, int RCU_Id);

        bool DeletePricesForCreditingUnit(int OFF_Id, int RCU_Id);

        DataSet ApplyLock(int OFF_Id, string SessionGuid, string UserName, bool force);

        /// <summary>
        /// Takes only OFF_Id and the SessionGuid, so the caller has to keep the same SessionGuid it
        /// gave ApplyLock.
        /// </summary>
        bool ReleaseLock(int OFF_Id, string SessionGuid);

        int RefreshIncomeAndCost(int OFF_Id);
    }
}
