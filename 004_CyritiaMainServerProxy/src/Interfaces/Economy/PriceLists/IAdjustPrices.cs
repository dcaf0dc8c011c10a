/*
 * Declares bulk price recalculation at several scopes: one PCC_Id calculation, one PCO_Id
 * collection, the add services or the whole of one PLI_Id, and all customer or all resource price
 * lists with no id at all. Each Recalculate method takes the same four figures in the same order
 * and reports a bool.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists
{
    public interface IAdjustPrices
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataSet GetPriceListTree(int OFF_Id);

        /// <summary>
        /// adjustmentFactor and lowestUnit must be given. The two resource figures are decimal?, so
        /// a caller can pass null, which stays distinct from 0m and leaves the resource side
        /// without a figure.
        /// </summary>
        bool RecalculateCalculation(
            int OFF_Id,
            int PCC_Id,
            decimal adjustmentFactor,
            decimal lowestUnit,
            decimal? adjustmentFactorResource,
            decimal? lowestUnitResource
            );

        bool RecalculateCollection(
            int OFF_Id,
            int PCO_Id,
            decimal adjustmentFactor,
            decimal lowestUnit,
            decimal? adjustmentFactorResource,
            decimal? lowestUnitResource
            );

        bool RecalculateAddServices(
            int OFF_Id,
            int PLI_Id,
            decimal adjustmentFactor,
            decimal lowestUnit,
            decimal? adjustmentFactorResource,
            decimal? lowestUnitResource
            );

        bool RecalculatePriceList(
            int OFF_Id,
            int PLI_Id,
            decimal adjustmentFactor,
            decimal lowestUnit,
            decimal? adjustmentFactorResource,
            decimal? lowestUnitResource
            );

        bool RecalculateCustomerPriceLists(
            int OFF_Id,
            decimal adjustmentFactor,
            decimal lowestUnit,
            decimal? adjustmentFactorResource,
            decimal? lowestUnitResource
            );

        bool RecalculateResourcePriceLists(
            int OFF_Id,
            decimal adjustmentFactor,
            decimal lowestUnit,
            decimal? adjustmentFactorResource,
            decimal? lowestUnitResource
            );
    }
}
