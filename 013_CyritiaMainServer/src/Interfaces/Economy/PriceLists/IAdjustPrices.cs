/*
 * Adjusts price lists by a factor with a lowest unit. It works on a set of calculations or on one
 * PAP_Id, and it can check beforehand for prices already generated on a start date.
 */
using NodaTime;
using Cyritia.Main.Model.Specialized;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy.PriceLists
{
    public interface IAdjustPrices
    {
        List<AdjustPriceRow> GetAdjustPriceRows(int OFF_Id);

        /// <summary>
        /// The resource factor and lowest unit are nullable; createResourceValuesIfMissing lets
        /// resource values be added where none exist. The result is a list of ints.
        /// </summary>
        List<int> RecalculateCalculations(
            int OFF_Id,
            List<int> PCC_Ids,
            decimal adjustmentFactor,
            decimal lowestUnit,
            decimal? adjustmentFactorResource,
            decimal? lowestUnitResource,
            bool createResourceValuesIfMissing,
            LocalDate? startDate,
            LocalDate? copyDate);

        bool RecalculateAddServicePrice(
            int OFF_Id,
            int PAP_Id,
            decimal adjustmentFactor,
            decimal lowestUnit,
            decimal? adjustmentFactorResource,
            decimal? lowestUnitResource);

        /// <summary>
        /// Takes the same PCC_Ids and startDate as RecalculateCalculations and returns the ids that
        /// already have prices generated.
        /// </summary>
        List<int> CheckExistingPriceGeneration(int OFF_Id, List<int> PCC_Ids, LocalDate? startDate);
    }
}
