/*
 * Wraps each price-adjustment operation as a remote call: every method copies its arguments into a
 * matching parameter object and hands it, with a fixed route string, to the shared ICallerBase,
 * returning what RestCall yields as the declared type. The class holds no state beyond that
 * injected caller, and no method validates or transforms input, so nulls, zeros and empty lists
 * travel unchanged. Names follow one pattern: class AdjustPrices plus method GetAdjustPriceRows
 * gives AdjustPricesGetAdjustPriceRowsParameter and
 * "/EconomyPriceListsAdjustPrices/GetAdjustPriceRows/".
 */
using Cyritia.Main.Server.Interfaces.Economy.PriceLists;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    public class AdjustPrices : IAdjustPrices
    {
        /// <summary>
        /// Only dependency; every method routes through it, and it is never reassigned after
        /// construction.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public AdjustPrices(ICallerBase callerBase)
        {
            // Stored without a null check, so a null caller only shows up as a
            // NullReferenceException on the first method call.
            _callerBase = callerBase;
        }

        public System.Collections.Generic.List<Cyritia.Main.Model.Specialized.AdjustPriceRow> GetAdjustPriceRows(int OFF_Id)
        {

            var parameter = new AdjustPricesGetAdjustPriceRowsParameter
            {
                OFF_Id = OFF_Id
            };

            return _callerBase.RestCall<System.Collections.Generic.List<Cyritia.Main.Model.Specialized.AdjustPriceRow>>("/EconomyPriceListsAdjustPrices/GetAdjustPriceRows/", parameter);
        }

        /// <summary>
        /// Nullable factors and dates go out as null when absent; the PCC_Ids list is placed into
        /// the parameter by reference, not copied.
        /// </summary>
        public System.Collections.Generic.List<int> RecalculateCalculations(int OFF_Id, System.Collections.Generic.List<int> PCC_Ids, decimal adjustmentFactor, decimal lowestUnit, decimal? adjustmentFactorResource, decimal? lowestUnitResource, bool createResourceValuesIfMissing, NodaTime.LocalDate? startDate, NodaTime.LocalDate? copyDate)
        {

            var parameter = new AdjustPricesRecalculateCalculationsParameter
            {
                OFF_Id = OFF_Id,
                PCC_Ids = PCC_Ids,
                adjustmentFactor = adjustmentFactor,
                lowestUnit = lowestUnit,
                adjustmentFactorResource = adjustmentFactorResource,
                lowestUnitResource = lowestUnitResource,
                createResourceValuesIfMissing = createResourceValuesIfMissing,
                startDate = startDate,
                copyDate = copyDate
            };

            return _callerBase.RestCall<System.Collections.Generic.List<int>>("/EconomyPriceListsAdjustPrices/RecalculateCalculations/", parameter);
        }

        public bool RecalculateAddServicePrice(int OFF_Id, int PAP_Id, decimal adjustmentFactor, decimal lowestUnit, decimal? adjustmentFactorResource, decimal? lowestUnitResource)
        {

            var parameter = new AdjustPricesRecalculateAddServicePriceParameter
            {
                OFF_Id = OFF_Id,
                PAP_Id = PAP_Id,
                adjustmentFactor = adjustmentFactor,
                lowestUnit = lowestUnit,
                adjustmentFactorResource = adjustmentFactorResource,
                lowestUnitResource = lowestUnitResource
            };

            return _callerBase.RestCall<bool>("/EconomyPriceListsAdjustPrices/RecalculateAddServicePrice/", parameter);
        }

        /// <summary>
        /// Shares OFF_Id, PCC_Ids and startDate with RecalculateCalculations, so a caller can pass
        /// the same values to both; this class enforces no order between them.
        /// </summary>
        public System.Collections.Generic.List<int> CheckExistingPriceGeneration(int OFF_Id, System.Collections.Generic.List<int> PCC_Ids, NodaTime.LocalDate? startDate)
        {

            var parameter = new AdjustPricesCheckExistingPriceGenerationParameter
            {
                OFF_Id = OFF_Id,
                PCC_Ids = PCC_Ids,
                startDate = startDate
            };

            return _callerBase.RestCall<System.Collections.Generic.List<int>>("/EconomyPriceListsAdjustPrices/CheckExistingPriceGeneration/", parameter);
        }
    }
}
