/*
 * Turns a delivery's product lines, packages, capacities and manually entered totals into
 * calculated dimensions and a pricing weight. The entry point CalculateWeights(Delivery) resolves
 * a layered weight-calculation setting through the injected cache and rederives product quantities
 * from packages. GetCalculatedDimensionData then merges four dimension sources, with
 * GetPackagesDimensions resolving each package field from a manual value, the package type or the
 * package geometry. The resolved package values are written back to the packages and the merged
 * totals are converted into rounded factor weights. The largest of these, possibly raised by
 * summed extra dimensions or per-package weights, becomes the pricing weight; the delivery and its
 * packages are changed in place.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.CalculateWeights
{
    /// <summary>
    /// Holds only the cache reference. Each method reads its settings from the WeightCalculation it
    /// is given or resolves one from the cache, and CalculateWeights(Delivery) calls the other
    /// methods in a fixed order.
    /// </summary>
    public class WeightFactorCalculatorImplementation : IWeightFactorCalculator
    {
        /// <summary>
        /// Source of the office, price list, service type, customer, weight-calculation and
        /// rounding-rule-set lookups; every lookup is keyed by an office id.
        /// </summary>
        protected readonly ICache _cache;

        /// <summary>
        /// Calculates the calculated volume, calculated area and calculated load meter by the given <paramref name="calculatedDimensions"/>. Rounding is performed after calculation if Rounding rules are set in <paramref name="wca"/>
        /// </summary>
        /// <param name="calculatedDimensions"></param>
        /// <param name="wca"></param>
        /// <returns></returns>
        public DimensionData CalculateWeights(DimensionData calculatedDimensions, WeightCalculation wca)
        {

            // Area is converted with the Pallet factor. Weight and LengthWeight pass through
            // unchanged, and a null input field stays null. Only these ten fields are filled, so
            // Length, Width, Height, Packages and the per-package list of the input stay at their
            // defaults in the result.
            DimensionData data = new DimensionData
            {
                Weight = GetRoundedWeight(wca, IWeightFactorCalculator.Dimension.Weight, calculatedDimensions),
                Volume = GetRoundedWeight(wca, IWeightFactorCalculator.Dimension.Volume, calculatedDimensions),
                Area = GetRoundedWeight(wca, IWeightFactorCalculator.Dimension.Pallet, calculatedDimensions),
                LoadMeter = GetRoundedWeight(wca, IWeightFactorCalculator.Dimension.LoadMeter, calculatedDimensions),
                ExtraDimension1 = GetRoundedWeight(wca, IWeightFactorCalculator.Dimension.ExtraDimension1, calculatedDimensions),
                ExtraDimension2 = GetRoundedWeight(wca, IWeightFactorCalculator.Dimension.ExtraDimension2, calculatedDimensions),
                ExtraDimension3 = GetRoundedWeight(wca, IWeightFactorCalculator.Dimension.ExtraDimension3, calculatedDimensions),
                ExtraDimension4 = GetRoundedWeight(wca, IWeightFactorCalculator.Dimension.ExtraDimension4, calculatedDimensions),
                ExtraDimension5 = GetRoundedWeight(wca, IWeightFactorCalculator.Dimension.ExtraDimension5, calculatedDimensions),
                LengthWeight = GetRoundedWeight(wca, IWeightFactorCalculator.Dimension.LengthWeight, calculatedDimensions)
            };
            return data;
        }

        /// <summary>
        /// Returns the pricing weight of the given <paramref name="weights"/>.
        /// If the weight calculation contains a rounding rule it is also applied.
        /// </summary>
        /// <param name="weights"></param>
        /// <param name="del"></param>
        /// <param name="weightCalculation"></param>
        /// <returns></returns>
        public decimal CalculatePricingWeight(DimensionData weights, Delivery del, WeightCalculation weightCalculation)
        {
            // Every factor weight competes on its own and nulls count as 0. For example, Weight
            // 120 and Volume 150 with everything else null give a starting value of 150; an
            // all-null input gives 0.
            decimal pricingWeight = new[] { weights.Weight ?? 0, weights.Volume ?? 0, weights.Area ?? 0, weights.LoadMeter ?? 0, weights.ExtraDimension1 ?? 0, weights.ExtraDimension2 ?? 0, weights.ExtraDimension3 ?? 0, weights.ExtraDimension4 ?? 0, weights.ExtraDimension5 ?? 0, weights.LengthWeight ?? 0 }.Max();

            // Extra dimensions not marked for individual calculation also compete as one sum. Two
            // such extras of 40 and 30 give 70, which wins over either of them alone.
            decimal totalExtraDimWeight = CalculateTotalExtraDimensionWeight(weightCalculation, weights.ExtraDimension1 ?? 0, weights.ExtraDimension2 ?? 0, weights.ExtraDimension3 ?? 0, weights.ExtraDimension4 ?? 0, weights.ExtraDimension5 ?? 0);

            pricingWeight = Math.Max(pricingWeight, totalExtraDimWeight);

            // The per-package sum is considered only when a delivery is supplied, the setting asks
            // for it and at least one active package exists. weightCalculation must not be null,
            // because this and the other branches dereference it.
            if (del != null && weightCalculation.WCA_PricingWeightPerPackage && del.Packages.ActiveItems.Count > 0)
            {
                // A manually entered delivery weight suppresses the per-package sum, so the
                // pricing weight then rests only on the values in weights.
                if (!del.DEL_Weight.HasValue)
                {
                    // CalculatePricingWeightForPackage reads the packages' stored fields. Within
                    // CalculateWeights(Delivery) this runs after those fields have been written
                    // back, so it sees the resolved values.
                    var packageSummedPricingWeight = CalculateTotalPricingWeightForAllPackages(del, weightCalculation);
                    // The package sum can only raise the value, never lower it.
                    pricingWeight = Math.Max(packageSummedPricingWeight, pricingWeight);
                }
            }

            // The overall rounding rule set is applied once, after all the maxima, on top of any
            // per-dimension rounding already done in GetRoundedWeight. A zero or negative id means
            // no final rounding.
            if (weightCalculation.WCA_RRS_Id > 0)
            {
                // The rule set is looked up under the setting's own office, the same key used for
                // every rounding lookup in this class.
                var rrs = _cache.RoundingRuleSets.GetSingle(weightCalculation.OFF_Id, weightCalculation.WCA_RRS_Id);
                pricingWeight = rrs.RoundValue(pricingWeight);
            }

            return pricingWeight;
        }
        /// <summary>
        /// Returns a weight calculation based on the given office customer priceList servicetype resourcePriceList and pricingCollectionCalculation. Overwriting order: Office -> PriceList -> ServiceType -> Customer -> RPR -> Collection.
        /// </summary>
        /// <param name="OFF_Id"></param>
        /// <param name="PLI_Id"></param>
        /// <param name="PST_Id"></param>
        /// <param name="CUS_Id"></param>
        /// <param name="WCA_Id_ResourcePriceList"></param>
        /// <param name="WCA_Id_PriceCollectionCalculation"></param>
        /// <returns></returns>
        public WeightCalculation GetWeightCalculation(int OFF_Id, int PLI_Id, int PST_Id, int CUS_Id, int WCA_Id_ResourcePriceList, int WCA_Id_PriceCollectionCalculation)
        {
            // Without an office there is no base layer, so null is returned.
            // CalculateWeights(Delivery) treats null as a delivery it cannot calculate.
            if (OFF_Id == 0)
            {
                return null;
            }

            // The office setting is the base layer and is fetched on every call that passes the
            // check above.
            var WCA_Id_Off = _cache.Offices.GetSingle(OFF_Id).OFF_WCA_Id;
            var WCA_Id_Pli = 0;
            var WCA_Id_Pst = 0;
            var WCA_Id_Cus = 0;

            // A zero input id skips the entity lookup and leaves the layer id at 0, so the
            // matching override step below is skipped as well. An entity whose own setting id is 0
            // is skipped the same way.
            if (PLI_Id != 0)
            {
                WCA_Id_Pli = _cache.PriceLists.GetSingle(OFF_Id, PLI_Id).PLI_WCA_Id;
            }

            if (PST_Id != 0)
            {
                WCA_Id_Pst = _cache.ServiceTypes.GetSingle(OFF_Id, PST_Id).PST_WCA_Id;
            }

            if (CUS_Id != 0)
            {
                WCA_Id_Cus = _cache.Customers.GetSingle(OFF_Id, CUS_Id).CUS_WCA_Id;
            }

            // Each nonzero layer is passed to OverrideSettings on the accumulated result in a
            // fixed order, so reordering these blocks changes which layer is applied last. The
            // resource price list and collection arguments are already setting ids, so they need
            // no entity lookup.
            WeightCalculation cachedWca = _cache.WeightCalculations.GetSingle(OFF_Id, WCA_Id_Off);
            if (WCA_Id_Pli != 0)
            {
                var cachedWcaPli = _cache.WeightCalculations.GetSingle(OFF_Id, WCA_Id_Pli);
                cachedWca = cachedWca.OverrideSettings(cachedWcaPli);
            }

            if (WCA_Id_Pst != 0)
            {
                var cachedWcaPst = _cache.WeightCalculations.GetSingle(OFF_Id, WCA_Id_Pst);
                cachedWca = cachedWca.OverrideSettings(cachedWcaPst);
            }

            if (WCA_Id_Cus != 0)
            {
                var cachedWcaCus = _cache.WeightCalculations.GetSingle(OFF_Id, WCA_Id_Cus);
                cachedWca = cachedWca.OverrideSettings(cachedWcaCus);
            }

            if (WCA_Id_ResourcePriceList != 0)
            {
                var cachedWcaResourcePriceList = _cache.WeightCalculations.GetSingle(OFF_Id, WCA_Id_ResourcePriceList);
                cachedWca = cachedWca.OverrideSettings(cachedWcaResourcePriceList);
            }

            if (WCA_Id_PriceCollectionCalculation != 0)
            {
                var cachedWcaPriceCollectionCalculation = _cache.WeightCalculations.GetSingle(OFF_Id, WCA_Id_PriceCollectionCalculation);
                cachedWca = cachedWca.OverrideSettings(cachedWcaPriceCollectionCalculation);
            }

            return cachedWca;
        }
        /// <summary>
        /// Returns the <paramref name="weightCalculation"/> weight of the given <paramref name="data"/> based on the given <paramref name="dim"/>.
        /// </summary>
        /// <param name="weightCalculation"></param>
        /// <param name="dim"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public decimal? GetRoundedWeight(WeightCalculation weightCalculation, IWeightFactorCalculator.Dimension dim, DimensionData data)
        {
            decimal? factorWeight;
            int? roundingRuleSetId;
            // The dimension selects both the source field and the rounding rule set. Weight and
            // LengthWeight use rule set 0, so they are returned exactly as given. The other
            // dimensions are multiplied by their factor; for example, Volume 2.5 with a volume
            // factor of 200 gives 500 before rounding.
            switch (dim)
            {
                case IWeightFactorCalculator.Dimension.Weight:
                    factorWeight = data.Weight;
                    roundingRuleSetId = 0;
                    break;

                case IWeightFactorCalculator.Dimension.Volume:
                    factorWeight = data.Volume * weightCalculation.WCA_VolumeFactor;
                    roundingRuleSetId = weightCalculation.WCA_RRS_Id_VolumeWeight;
                    break;

                case IWeightFactorCalculator.Dimension.Pallet:
                    factorWeight = data.Area * weightCalculation.WCA_PalletFactor;
                    roundingRuleSetId = weightCalculation.WCA_RRS_Id_PalletWeight;
                    break;

                case IWeightFactorCalculator.Dimension.LoadMeter:
                    factorWeight = data.LoadMeter * weightCalculation.WCA_LoadMeterFactor;
                    roundingRuleSetId = weightCalculation.WCA_RRS_Id_LoadMeterWeight;
                    break;

                case IWeightFactorCalculator.Dimension.ExtraDimension1:
                    factorWeight = data.ExtraDimension1 * weightCalculation.WCA_ExtraDimension1Factor;
                    roundingRuleSetId = weightCalculation.WCA_RRS_Id_ExtraDimension1Weight;
                    break;

                case IWeightFactorCalculator.Dimension.ExtraDimension2:
                    factorWeight = data.ExtraDimension2 * weightCalculation.WCA_ExtraDimension2Factor;
                    roundingRuleSetId = weightCalculation.WCA_RRS_Id_ExtraDimension2Weight;
                    break;

                case IWeightFactorCalculator.Dimension.ExtraDimension3:
                    factorWeight = data.ExtraDimension3 * weightCalculation.WCA_ExtraDimension3Factor;
                    roundingRuleSetId = weightCalculation.WCA_RRS_Id_ExtraDimension3Weight;
                    break;

                case IWeightFactorCalculator.Dimension.ExtraDimension4:
                    factorWeight = data.ExtraDimension4 * weightCalculation.WCA_ExtraDimension4Factor;
                    roundingRuleSetId = weightCalculation.WCA_RRS_Id_ExtraDimension4Weight;
                    break;

                case IWeightFactorCalculator.Dimension.ExtraDimension5:
                    factorWeight = data.ExtraDimension5 * weightCalculation.WCA_ExtraDimension5Factor;
                    roundingRuleSetId = weightCalculation.WCA_RRS_Id_ExtraDimension5Weight;
                    break;

                case IWeightFactorCalculator.Dimension.LengthWeight:
                    factorWeight = data.LengthWeight;
                    roundingRuleSetId = 0;
                    break;
                // An unknown dimension yields null, which the check below returns directly.
                default:
                    factorWeight = null;
                    roundingRuleSetId = null;
                    break;
            }

            // A missing source value returns null rather than 0, so callers can tell missing data
            // from a zero weight. CalculatePricingWeight and CalculatePricingWeightForPackage turn
            // null into 0 themselves.
            if (!factorWeight.HasValue)
            {
                return null;
            }

            // Only a positive rule set id triggers rounding, and the rule set is looked up under
            // the setting's office.
            if (factorWeight.HasValue && roundingRuleSetId.GetValueOrDefault(0) > 0)
            {
                var rrs = _cache.RoundingRuleSets.GetSingle(weightCalculation.OFF_Id, roundingRuleSetId.Value);
                factorWeight = rrs.RoundValue(factorWeight.Value);
            }
            return factorWeight;
        }

        /// <summary>
        /// Each active package is rounded and maximised on its own before the results are summed,
        /// so the total can differ from rounding a summed package. No active packages gives 0.
        /// </summary>
        public decimal CalculateTotalPricingWeightForAllPackages(Delivery del, WeightCalculation weightCalculation)
        {
            decimal totalPacWeight = 0;
            foreach (Package pac in del.Packages.ActiveItems)
            {
                totalPacWeight = totalPacWeight + CalculatePricingWeightForPackage(pac, weightCalculation);
            }
            return totalPacWeight;
        }

        public decimal CalculatePricingWeightForPackage(Package pac, Common.CacheItems.SelectableItems.WeightCalculation weightCalculation)
        {
            // Unless the setting ignores quantities, the quantity multiplies every stored per-unit
            // value. A negative quantity is clamped to 0, which makes every dimension 0. For
            // example, quantity 3 and PAC_Weight 10 give a weight of 30.
            var packageMultiplicationFactor = weightCalculation.WCA_IgnoreQuantityCalculatingPackages ? 1 : Math.Max(pac.PAC_Quantity, 0);
            DimensionData packageWeights = new DimensionData
            {
                Weight = pac.PAC_Weight * packageMultiplicationFactor,
                Volume = pac.PAC_Volume * packageMultiplicationFactor,
                Area = pac.PAC_Area * packageMultiplicationFactor,
                LoadMeter = pac.PAC_LoadMeter * packageMultiplicationFactor,
                ExtraDimension1 = pac.PAC_ExtraDimension1 * packageMultiplicationFactor,
                ExtraDimension2 = pac.PAC_ExtraDimension2 * packageMultiplicationFactor,
                ExtraDimension3 = pac.PAC_ExtraDimension3 * packageMultiplicationFactor,
                ExtraDimension4 = pac.PAC_ExtraDimension4 * packageMultiplicationFactor,
                ExtraDimension5 = pac.PAC_ExtraDimension5 * packageMultiplicationFactor,
            };

            // Length weight is added only when a length rule set exists and the stackable filters
            // pass. OnlyIfStackable requires a stackable package and OnlyIfNotStackable a
            // non-stackable one, so with both set no package qualifies. A null result from the
            // rule set counts as 0 and is multiplied by the quantity; otherwise LengthWeight stays
            // unset and contributes nothing.
            if (weightCalculation.LengthRuleSet != null)
            {
                if (!weightCalculation.LengthRuleSet.LRS_OnlyIfStackable || pac.PAC_Stackable)
                {
                    if (!weightCalculation.LengthRuleSet.LRS_OnlyIfNotStackable || !pac.PAC_Stackable)
                    {
                        packageWeights.LengthWeight = (weightCalculation.LengthRuleSet.CalculateLengthWeight(
                            pac.PAC_Depth, pac.PAC_Width, pac.PAC_Height, pac.PAC_Weight, 0) ?? 0) * packageMultiplicationFactor;
                    }
                }
            }

            // Each conversion uses the same factors and per-dimension rounding as the
            // delivery-level CalculateWeights, so a package is priced by the same rules as the
            // delivery. Missing values count as 0.
            var roundedPricingWeight = Util.Max(
            GetRoundedWeight(weightCalculation, IWeightFactorCalculator.Dimension.Weight, packageWeights) ?? 0m,
            GetRoundedWeight(weightCalculation, IWeightFactorCalculator.Dimension.Volume, packageWeights) ?? 0m,
            GetRoundedWeight(weightCalculation, IWeightFactorCalculator.Dimension.Pallet, packageWeights) ?? 0m,
            GetRoundedWeight(weightCalculation, IWeightFactorCalculator.Dimension.LoadMeter, packageWeights) ?? 0m,
            GetRoundedWeight(weightCalculation, IWeightFactorCalculator.Dimension.LengthWeight, packageWeights) ?? 0m);


            // Extra dimensions compete both individually and, through
            // CalculateTotalExtraDimensionWeight, as the sum of those not marked individual. With
            // rounded extras of 40 and 30, neither individual, the sum of 70 wins.
            decimal roundedEd1 = GetRoundedWeight(weightCalculation, IWeightFactorCalculator.Dimension.ExtraDimension1, packageWeights) ?? 0;
            decimal roundedEd2 = GetRoundedWeight(weightCalculation, IWeightFactorCalculator.Dimension.ExtraDimension2, packageWeights) ?? 0;
            decimal roundedEd3 = GetRoundedWeight(weightCalculation, IWeightFactorCalculator.Dimension.ExtraDimension3, packageWeights) ?? 0;
            decimal roundedEd4 = GetRoundedWeight(weightCalculation, IWeightFactorCalculator.Dimension.ExtraDimension4, packageWeights) ?? 0;
            decimal roundedEd5 = GetRoundedWeight(weightCalculation, IWeightFactorCalculator.Dimension.ExtraDimension5, packageWeights) ?? 0;

            var totalEdWeight = CalculateTotalExtraDimensionWeight(weightCalculation, roundedEd1, roundedEd2, roundedEd3, roundedEd4, roundedEd5);

            return Util.Max(roundedPricingWeight, roundedEd1, roundedEd2, roundedEd3, roundedEd4, roundedEd5, totalEdWeight);
        }

        /// <summary>
        /// Calculates the sum of <paramref name="extra1"/> - <paramref name="extra5"/> based on the individual <paramref name="weightCalculation"/> .
        /// </summary>
        /// <param name="weightCalculation"></param>
        /// <param name="extra1"></param>
        /// <param name="extra2"></param>
        /// <param name="extra3"></param>
        /// <param name="extra4"></param>
        /// <param name="extra5"></param>
        /// <returns></returns>
        public decimal CalculateTotalExtraDimensionWeight(WeightCalculation weightCalculation, decimal extra1, decimal extra2, decimal extra3, decimal extra4, decimal extra5)
        {
            // A flag of true leaves that extra out of the sum, while false or null includes it:
            // negating a null flag gives null, and ?? turns that into true. With all flags unset,
            // extras of 10, 20, 0, 0 and 5 sum to 35.
            decimal totalExtraDimWeight = 0;
            if (!weightCalculation.WCA_IndividualCalculationExtra1 ?? true)
            {
                totalExtraDimWeight += extra1;
            }
            if (!weightCalculation.WCA_IndividualCalculationExtra2 ?? true)
            {
                totalExtraDimWeight += extra2;
            }
            if (!weightCalculation.WCA_IndividualCalculationExtra3 ?? true)
            {
                totalExtraDimWeight += extra3;
            }
            if (!weightCalculation.WCA_IndividualCalculationExtra4 ?? true)
            {
                totalExtraDimWeight += extra4;
            }
            if (!weightCalculation.WCA_IndividualCalculationExtra5 ?? true)
            {
                totalExtraDimWeight += extra5;
            }
            return totalExtraDimWeight;
        }


        public DimensionDataWithPackages GetCalculatedDimensionData(Delivery del, WeightCalculation weightCalculation)
        {
            DimensionDataWithPackages calculatedDimensions = new DimensionDataWithPackages();

            // Products, packages and capacities are merged by keeping the larger value per
            // dimension. Manual delivery values are applied last and replace what was computed.
            // For example, a product weight of 100 and a package weight of 80 give 100, and a
            // manual weight of 90 then sets it to 90. Only the package source carries the
            // per-package list.
            ConsiderDimensions(calculatedDimensions, GetProductDimensions(del), false);
            ConsiderDimensions(calculatedDimensions, GetPackagesDimensions(del, weightCalculation), false);
            ConsiderDimensions(calculatedDimensions, GetCapacityDimensions(del), false);
            ConsiderDimensions(calculatedDimensions, GetManualDimensions(del), true);

            return calculatedDimensions;
        }

        /// <summary>
        /// Merges source into dd field by field. A null source field leaves dd untouched; a null dd
        /// field, or replace, takes the source value; otherwise the larger value is kept. Empty
        /// sources return nulls rather than zeros, so a source without data never lowers or clears
        /// a value. GoodsType, Text and the warning texts are not merged.
        /// </summary>
        public void ConsiderDimensions(DimensionDataWithPackages dd, DimensionData source, bool replace)
        {
            // The per-package list is taken only from a source that carries one, and it replaces
            // any earlier list rather than being combined with it.
            var sourceWithPackages = source as DimensionDataWithPackages;
            if (sourceWithPackages != null && sourceWithPackages.PackageDimensions != null)
            {
                dd.PackageDimensions = sourceWithPackages.PackageDimensions;
            }
            if (source.Weight.HasValue)
            {
                if (dd.Weight.HasValue && !replace)
                {
                    dd.Weight = Math.Max(dd.Weight.Value, source.Weight.Value);
                }
                else
                {
                    dd.Weight = source.Weight;
                }
            }

            if (source.Volume.HasValue)
            {
                if (dd.Volume.HasValue && !replace)
                {
                    dd.Volume = Math.Max(dd.Volume.Value, source.Volume.Value);
                }
                else
                {
                    dd.Volume = source.Volume;
                }
            }

            if (source.Area.HasValue)
            {
                if (dd.Area.HasValue && !replace)
                {
                    dd.Area = Math.Max(dd.Area.Value, source.Area.Value);
                }
                else
                {
                    dd.Area = source.Area;
                }
            }

            if (source.LoadMeter.HasValue)
            {
                if (dd.LoadMeter.HasValue && !replace)
                {
                    dd.LoadMeter = Math.Max(dd.LoadMeter.Value, source.LoadMeter.Value);
                }
                else
                {
                    dd.LoadMeter = source.LoadMeter;
                }
            }

            if (source.Length.HasValue)
            {
                if (dd.Length.HasValue && !replace)
                {
                    dd.Length = Math.Max(dd.Length.Value, source.Length.Value);
                }
                else
                {
                    dd.Length = source.Length;
                }
            }

            if (source.LengthWeight.HasValue)
            {
                if (dd.LengthWeight.HasValue && !replace)
                {
                    dd.LengthWeight = Math.Max(dd.LengthWeight.Value, source.LengthWeight.Value);
                }
                else
                {
                    dd.LengthWeight = source.LengthWeight;
                }
            }

            if (source.Width.HasValue)
            {
                if (dd.Width.HasValue && !replace)
                {
                    dd.Width = Math.Max(dd.Width.Value, source.Width.Value);
                }
                else
                {
                    dd.Width = source.Width;
                }
            }

            // Height is merged like the other fields, but none of the four sources used by
            // GetCalculatedDimensionData sets it.
            if (source.Height.HasValue)
            {
                if (dd.Height.HasValue && !replace)
                {
                    dd.Height = Math.Max(dd.Height.Value, source.Height.Value);
                }
                else
                {
                    dd.Height = source.Height;
                }
            }

            if (source.Packages.HasValue)
            {
                if (dd.Packages.HasValue && !replace)
                {
                    dd.Packages = Math.Max(dd.Packages.Value, source.Packages.Value);
                }
                else
                {
                    dd.Packages = source.Packages;
                }
            }

            if (source.ExtraDimension1.HasValue)
            {
                if (dd.ExtraDimension1.HasValue && !replace)
                {
                    dd.ExtraDimension1 = Math.Max(dd.ExtraDimension1.Value, source.ExtraDimension1.Value);
                }
                else
                {
                    dd.ExtraDimension1 = source.ExtraDimension1;
                }
            }

            if (source.ExtraDimension2.HasValue)
            {
                if (dd.ExtraDimension2.HasValue && !replace)
                {
                    dd.ExtraDimension2 = Math.Max(dd.ExtraDimension2.Value, source.ExtraDimension2.Value);
                }
                else
                {
                    dd.ExtraDimension2 = source.ExtraDimension2;
                }
            }

            if (source.ExtraDimension3.HasValue)
            {
                if (dd.ExtraDimension3.HasValue && !replace)
                {
                    dd.ExtraDimension3 = Math.Max(dd.ExtraDimension3.Value, source.ExtraDimension3.Value);
                }
                else
                {
                    dd.ExtraDimension3 = source.ExtraDimension3;
                }
            }

            if (source.ExtraDimension4.HasValue)
            {
                if (dd.ExtraDimension4.HasValue && !replace)
                {
                    dd.ExtraDimension4 = Math.Max(dd.ExtraDimension4.Value, source.ExtraDimension4.Value);
                }
                else
                {
                    dd.ExtraDimension4 = source.ExtraDimension4;
                }
            }

            if (source.ExtraDimension5.HasValue)
            {
                if (dd.ExtraDimension5.HasValue && !replace)
                {
                    dd.ExtraDimension5 = Math.Max(dd.ExtraDimension5.Value, source.ExtraDimension5.Value);
                }
                else
                {
                    dd.ExtraDimension5 = source.ExtraDimension5;
                }
            }
        }

        public DimensionData GetCapacityDimensions(Delivery del)
        {
            // Sums capacity entries not flagged for deletion, multiplying each entry's area, load
            // meter, volume and weight by its quantity. For example, weights of 500 with
            // quantities 2 and 1 give 1500. With no remaining entries every field stays null, so
            // this source adds nothing when merged. Extra dimensions and length are never set
            // here.
            DimensionData vPSummedDimensions = new DimensionData();

            foreach (var vpc in del.DeliveryCapacities)
            {
                if (!vpc.Delete)
                {
                    vPSummedDimensions.Area = (vPSummedDimensions.Area ?? 0) + Convert.ToDecimal(vpc.CAT_Area) * vpc.DCA_Quantity;
                    vPSummedDimensions.LoadMeter = (vPSummedDimensions.LoadMeter ?? 0) + Convert.ToDecimal(vpc.CAT_LoadMeter) * vpc.DCA_Quantity;
                    vPSummedDimensions.Volume = (vPSummedDimensions.Volume ?? 0) + Convert.ToDecimal(vpc.CAT_Volume) * vpc.DCA_Quantity;
                    vPSummedDimensions.Weight = (vPSummedDimensions.Weight ?? 0) + Convert.ToDecimal(vpc.CAT_Weight) * vpc.DCA_Quantity;
                }
            }

            return vPSummedDimensions;
        }

        public DimensionData GetProductDimensions(Delivery del)
        {
            DimensionData vPSummedDimensions = new DimensionData();

            foreach (DeliveryProduct dpr in del.DeliveryProducts)
            {
                // Only lines with a manually edited quantity are counted. The quantities of other
                // lines are rederived from packages in RefreshDeliveryProducts, and those packages
                // already contribute through GetPackagesDimensions. The per-line helper fills
                // every field, so a total stays null only when no line qualifies.
                if (!dpr.Delete && dpr.DPR_QuantityManualEdit)
                {
                    var productDimensions = GetProductDimensions(dpr);

                    if (productDimensions.Weight.HasValue)
                    {
                        vPSummedDimensions.Weight = (vPSummedDimensions.Weight ?? 0) + productDimensions.Weight.Value;
                    }

                    if (productDimensions.Volume.HasValue)
                    {
                        vPSummedDimensions.Volume = (vPSummedDimensions.Volume ?? 0) + productDimensions.Volume.Value;
                    }

                    if (productDimensions.LoadMeter.HasValue)
                    {
                        vPSummedDimensions.LoadMeter = (vPSummedDimensions.LoadMeter ?? 0) + productDimensions.LoadMeter.Value;
                    }

                    if (productDimensions.Area.HasValue)
                    {
                        vPSummedDimensions.Area = (vPSummedDimensions.Area ?? 0) + productDimensions.Area.Value;
                    }

                    if (productDimensions.ExtraDimension1.HasValue)
                    {
                        vPSummedDimensions.ExtraDimension1 = (vPSummedDimensions.ExtraDimension1 ?? 0) + productDimensions.ExtraDimension1.Value;
                    }

                    if (productDimensions.ExtraDimension2.HasValue)
                    {
                        vPSummedDimensions.ExtraDimension2 = (vPSummedDimensions.ExtraDimension2 ?? 0) + productDimensions.ExtraDimension2.Value;
                    }

                    if (productDimensions.ExtraDimension3.HasValue)
                    {
                        vPSummedDimensions.ExtraDimension3 = (vPSummedDimensions.ExtraDimension3 ?? 0) + productDimensions.ExtraDimension3.Value;
                    }

                    if (productDimensions.ExtraDimension4.HasValue)
                    {
                        vPSummedDimensions.ExtraDimension4 = (vPSummedDimensions.ExtraDimension4 ?? 0) + productDimensions.ExtraDimension4.Value;
                    }

                    if (productDimensions.ExtraDimension5.HasValue)
                    {
                        vPSummedDimensions.ExtraDimension5 = (vPSummedDimensions.ExtraDimension5 ?? 0) + productDimensions.ExtraDimension5.Value;
                    }
                }
            }

            return vPSummedDimensions;
        }

        public DimensionData GetProductDimensions(DeliveryProduct deliveryProduct)
        {
            // Multiplies the product's unit values by the line quantity and treats missing unit
            // values as 0. For example, a unit weight of 2.5 and quantity 4 give 10. Length,
            // width, height and length weight are left unset.
            DimensionData orderPosDimensions = new DimensionData();
            var factor = deliveryProduct.DPR_Quantity;

            orderPosDimensions.Weight = deliveryProduct.PRO_Weight.GetValueOrDefault() * factor;
            orderPosDimensions.Volume = deliveryProduct.PRO_Volume.GetValueOrDefault() * factor;
            orderPosDimensions.LoadMeter = deliveryProduct.PRO_LoadMeter.GetValueOrDefault() * factor;
            orderPosDimensions.Area = deliveryProduct.PRO_Area.GetValueOrDefault() * factor;
            orderPosDimensions.ExtraDimension1 = deliveryProduct.PRO_ExtraDimension1.GetValueOrDefault() * factor;
            orderPosDimensions.ExtraDimension2 = deliveryProduct.PRO_ExtraDimension2.GetValueOrDefault() * factor;
            orderPosDimensions.ExtraDimension3 = deliveryProduct.PRO_ExtraDimension3.GetValueOrDefault() * factor;
            orderPosDimensions.ExtraDimension4 = deliveryProduct.PRO_ExtraDimension4.GetValueOrDefault() * factor;
            orderPosDimensions.ExtraDimension5 = deliveryProduct.PRO_ExtraDimension5.GetValueOrDefault() * factor;
            return orderPosDimensions;
        }

        public DimensionData GetPackagesDimensions(Delivery del, WeightCalculation weightCalculation, int PRO_Id = 0)
        {
            // Builds the package source in two passes over the active packages. PRO_Id 0 selects
            // all of them; any other value restricts both passes to packages of that product.
            var dimensions = new DimensionDataWithPackages();
            var lengthRuleSet = weightCalculation.LengthRuleSet;
            decimal? lengthForAllPackages = null;
            decimal? widthForAllPackages = null;
            decimal heightForAllPackages = 0;

            if (lengthRuleSet != null)
            {
                //pre calculate length if necessary to be able to compare pacWidth or PacLengt to length/others
                if (lengthRuleSet.LRS_UseGreatestLength || lengthRuleSet.LRS_UseGreatestWidth || lengthRuleSet.LRS_UseSumOfLengths || lengthRuleSet.LRS_UseSumOfWidths)
                {
                    foreach (Package pac in del.Packages.ActiveItems)
                    {
                        if (PRO_Id == 0 || pac.PAC_PRO_Id == PRO_Id)
                        {
                            // Heights are summed before the stackable filters, so filtered-out
                            // packages still add their height. The sum stays 0 whenever this pass
                            // does not run.
                            heightForAllPackages += pac.PAC_Height;
                            if (!lengthRuleSet.LRS_OnlyIfStackable || pac.PAC_Stackable)
                            {
                                if (!lengthRuleSet.LRS_OnlyIfNotStackable || !pac.PAC_Stackable)
                                {
                                    var pacQuantity = weightCalculation.WCA_IgnoreQuantityCalculatingPackages ? 1 : pac.PAC_Quantity;
                                    // Greatest depth ignores quantity while the sum multiplies by
                                    // it. Depths of 1.2 and 0.8 with quantities 1 and 2 give 1.2
                                    // as greatest or 2.8 as sum.
                                    if (lengthRuleSet.LRS_UseGreatestLength)
                                    {
                                        lengthForAllPackages = Math.Max(lengthForAllPackages ?? 0, pac.PAC_Depth);
                                    }
                                    else if (lengthRuleSet.LRS_UseSumOfLengths)
                                    {
                                        lengthForAllPackages = (lengthForAllPackages ?? 0) + (pac.PAC_Depth * pacQuantity);
                                    }

                                    if (lengthRuleSet.LRS_UseGreatestWidth)
                                    {
                                        widthForAllPackages = Math.Max(widthForAllPackages ?? 0, pac.PAC_Width);
                                    }
                                    else if (lengthRuleSet.LRS_UseSumOfWidths)
                                    {
                                        widthForAllPackages = (widthForAllPackages ?? 0) + (pac.PAC_Width * pacQuantity);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // When both axes were aggregated, one length weight is computed for the whole delivery
            // from the aggregated length and width and the summed height, with height and weight
            // passed as 0. Per-package length weights are then skipped below, so nothing is
            // counted twice.
            if (lengthForAllPackages.HasValue && widthForAllPackages.HasValue)
            {
                dimensions.LengthWeight = lengthRuleSet.CalculateLengthWeight(lengthForAllPackages.Value, widthForAllPackages.Value, 0, 0, heightForAllPackages);
            }

            // Either value may be null here. The loop below fills a missing axis by summing the
            // packages' own depths or widths, without quantity.
            dimensions.Length = lengthForAllPackages;
            dimensions.Width = widthForAllPackages;

            // Second pass: resolve each package's fields, record them in the per-package list and
            // accumulate the delivery totals.
            foreach (Package pac in del.Packages.ActiveItems)
            {
                if (PRO_Id == 0 || pac.PAC_PRO_Id == PRO_Id)
                {
                    var calculatedPackageData = new DimensionData();

                    if (lengthRuleSet != null)
                    {
                        // Per-package length weight is computed only when at least one axis lacks
                        // an aggregate, and a present aggregate replaces the package's own depth
                        // or width in the call. Packages failing the stackable filters get 0,
                        // which still makes the delivery total 0 rather than null.
                        if (!lengthForAllPackages.HasValue || !widthForAllPackages.HasValue)
                        {
                            if (!lengthRuleSet.LRS_OnlyIfStackable || pac.PAC_Stackable)
                            {
                                if (!lengthRuleSet.LRS_OnlyIfNotStackable || !pac.PAC_Stackable)
                                {
                                    // The inputs are the package's stored depth, width, height and
                                    // weight, read before the package-type resolution further
                                    // down.
                                    calculatedPackageData.LengthWeight = lengthRuleSet.CalculateLengthWeight(lengthForAllPackages ?? pac.PAC_Depth, widthForAllPackages ?? pac.PAC_Width, pac.PAC_Height, pac.PAC_Weight, heightForAllPackages) ?? 0;
                                    if (!lengthForAllPackages.HasValue)
                                    {
                                        dimensions.Length = (dimensions.Length ?? 0) + pac.PAC_Depth;
                                    }
                                    if (!widthForAllPackages.HasValue)
                                    {
                                        dimensions.Width = (dimensions.Width ?? 0) + pac.PAC_Width;
                                    }
                                }
                                else
                                {
                                    calculatedPackageData.LengthWeight = 0;
                                }
                            }
                            else
                            {
                                calculatedPackageData.LengthWeight = 0;
                            }
                        }
                    }

                    // The package type may be null. The helpers below then return the stored value
                    // when it is manual or protected, and otherwise a default: null for sizes and
                    // weight, 1 for quantity, and "" for goods type and text.
                    var packageType = pac.GetPackageType();

                    calculatedPackageData.Packages = CalculatePackageQuantity(pac, packageType);
                    // Totals use the resolved quantity, clamped at 0, unless quantities are
                    // ignored. The per-package values recorded below stay per unit; for example,
                    // quantity 3 and a resolved weight of 12.5 add 37.5 to the delivery weight.
                    var multiplicationFactor = weightCalculation.WCA_IgnoreQuantityCalculatingPackages
                        ? 1
                        : Math.Max(calculatedPackageData.Packages ?? 0, 0);

                    // Length, width and height are resolved first because the volume, load meter
                    // and pallet place calculations read them from calculatedPackageData.
                    calculatedPackageData.Length = CalculatePackageDepth(pac, packageType);
                    calculatedPackageData.Width = CalculatePackageWidth(pac, packageType);
                    calculatedPackageData.Height = CalculatePackageHeight(pac, packageType);
                    calculatedPackageData.Weight = CalculatePackageTotalWeight(pac, packageType);

                    calculatedPackageData.ExtraDimension1 = CalculatePackageTotalExtraDimension(pac, packageType, 1);
                    calculatedPackageData.ExtraDimension2 = CalculatePackageTotalExtraDimension(pac, packageType, 2);
                    calculatedPackageData.ExtraDimension3 = CalculatePackageTotalExtraDimension(pac, packageType, 3);
                    calculatedPackageData.ExtraDimension4 = CalculatePackageTotalExtraDimension(pac, packageType, 4);
                    calculatedPackageData.ExtraDimension5 = CalculatePackageTotalExtraDimension(pac, packageType, 5);
                    calculatedPackageData.GoodsType = CalculatePackageGoodsType(pac, packageType);
                    calculatedPackageData.Text = CalculatePackageText(pac, packageType);

                    // Order matters here. The load meter checks the volume just computed, and the
                    // pallet place is derived from the load meter, so swapping these calls changes
                    // the results. The length weight read by the load meter check is the one set
                    // above.
                    calculatedPackageData.Volume = CalculatePackageVolume(weightCalculation, pac, packageType, calculatedPackageData, out var volumeWarningText, out var volumeCalculated);
                    calculatedPackageData.LoadMeter = CalculatePackageLoadMeter(weightCalculation, pac, packageType, calculatedPackageData, out var loadMeterWarningText, out var loadMeterCalculated);
                    calculatedPackageData.Area = CalculatePackagePalletPlace(weightCalculation, pac, packageType, calculatedPackageData, out var palletPlaceWarningText, loadMeterCalculated, out volumeCalculated);
                    calculatedPackageData.VolumeWarningText = volumeWarningText;
                    calculatedPackageData.LoadMeterWarningText = loadMeterWarningText;
                    calculatedPackageData.AreaWarningText = palletPlaceWarningText;

                    // The list keeps the package reference together with its resolved values, so
                    // CalculateWeights(Delivery) can write them back to the same object.
                    dimensions.PackageDimensions.Add((pac, calculatedPackageData));

                    // Each total starts as null and becomes a number only when some package
                    // supplies a value, so a delivery without packages adds nothing when merged.
                    if (calculatedPackageData.Volume.HasValue)
                    {
                        dimensions.Volume = (dimensions.Volume ?? 0) + (calculatedPackageData.Volume.Value * multiplicationFactor);
                    }

                    if (calculatedPackageData.LoadMeter.HasValue)
                    {
                        dimensions.LoadMeter = (dimensions.LoadMeter ?? 0) + (calculatedPackageData.LoadMeter.Value * multiplicationFactor);
                    }

                    if (calculatedPackageData.Area.HasValue)
                    {
                        dimensions.Area = (dimensions.Area ?? 0) + (calculatedPackageData.Area.Value * multiplicationFactor);
                    }
                    if (calculatedPackageData.Weight.HasValue)
                    {
                        dimensions.Weight = (dimensions.Weight ?? 0) + (calculatedPackageData.Weight.Value * multiplicationFactor);
                    }

                    // Package counts are summed without the multiplication factor because the
                    // resolved quantity is itself the count.
                    dimensions.Packages = (dimensions.Packages ?? 0) + calculatedPackageData.Packages;

                    if (calculatedPackageData.ExtraDimension1.HasValue)
                    {
                        dimensions.ExtraDimension1 = (dimensions.ExtraDimension1 ?? 0) + (calculatedPackageData.ExtraDimension1.Value * multiplicationFactor);
                    }

                    if (calculatedPackageData.ExtraDimension2.HasValue)
                    {
                        dimensions.ExtraDimension2 = (dimensions.ExtraDimension2 ?? 0) + (calculatedPackageData.ExtraDimension2.Value * multiplicationFactor);
                    }

                    if (calculatedPackageData.ExtraDimension3.HasValue)
                    {
                        dimensions.ExtraDimension3 = (dimensions.ExtraDimension3 ?? 0) + (calculatedPackageData.ExtraDimension3.Value * multiplicationFactor);
                    }

                    if (calculatedPackageData.ExtraDimension4.HasValue)
                    {
                        dimensions.ExtraDimension4 = (dimensions.ExtraDimension4 ?? 0) + (calculatedPackageData.ExtraDimension4.Value * multiplicationFactor);
                    }

                    if (calculatedPackageData.ExtraDimension5.HasValue)
                    {
                        dimensions.ExtraDimension5 = (dimensions.ExtraDimension5 ?? 0) + (calculatedPackageData.ExtraDimension5.Value * multiplicationFactor);
                    }

                    // When the delivery-level length weight was set earlier, per-package values
                    // are null here and this block adds nothing.
                    if (calculatedPackageData.LengthWeight.HasValue)
                    {
                        dimensions.LengthWeight = (dimensions.LengthWeight ?? 0) + (calculatedPackageData.LengthWeight.Value * multiplicationFactor);
                    }
                }
            }

            return dimensions;
        }

        public string CalculatePackageGoodsType(Package pac, Product packageType)
        {
            // The stored goods type is kept when it was edited manually or is protected. Otherwise
            // it comes from the package type, with "" when there is none. Because "" is not null,
            // CalculateWeights(Delivery) still writes it back and clears the package's goods type.
            if (pac.PAC_GoodsTypeManualChange || DontOverwriteSavedDimensions(packageType, pac.PAC_Id > 0))
            {
                return pac.PAC_GoodsType;
            }
            return packageType?.PRO_GoodsType ?? "";
        }

        public string CalculatePackageText(Package pac, Product packageType)
        {
            // Same precedence as the goods type, and "" rather than null means the text is cleared
            // on write-back when the package type has none.
            if (pac.PAC_TextManualChange || DontOverwriteSavedDimensions(packageType, pac.PAC_Id > 0))
            {
                return pac.PAC_Text;
            }

            return packageType?.PRO_Text ?? "";
        }

        public decimal? CalculatePackageTotalWeight(Package pac, Product packageType)
        {
            // Returns a per-unit weight; the callers multiply by quantity. Without a package type
            // and without a manual or protected value the result is null, which
            // CalculateWeights(Delivery) writes back as 0.
            if (pac.PAC_WeightManualChange || DontOverwriteSavedDimensions(packageType, pac.PAC_Id > 0))
            {
                return pac.PAC_Weight;
            }
            return packageType?.PRO_Weight;
        }


        /// <summary>
        /// Extra dimensions 1 to 5 follow the same rule as the weight; any other number returns 0
        /// rather than null.
        /// </summary>
        public decimal? CalculatePackageTotalExtraDimension(Package pac, Product packageType, int extraDimensionNumber)
        {
            var dontOverwriteSavedDimensions = DontOverwriteSavedDimensions(packageType, pac.PAC_Id > 0);
            switch (extraDimensionNumber)
            {
                case 1:
                    if (pac.PAC_ExtraDimension1ManualChange || dontOverwriteSavedDimensions)
                    {
                        return pac.PAC_ExtraDimension1;
                    }
                    else
                    {
                        return packageType?.PRO_ExtraDimension1;
                    }
                case 2:
                    if (pac.PAC_ExtraDimension2ManualChange || dontOverwriteSavedDimensions)
                    {
                        return pac.PAC_ExtraDimension2;
                    }
                    else
                    {
                        return packageType?.PRO_ExtraDimension2;
                    }
                case 3:
                    if (pac.PAC_ExtraDimension3ManualChange || dontOverwriteSavedDimensions)
                    {
                        return pac.PAC_ExtraDimension3;
                    }
                    else
                    {
                        return packageType?.PRO_ExtraDimension3;
                    }
                case 4:
                    if (pac.PAC_ExtraDimension4ManualChange || dontOverwriteSavedDimensions)
                    {
                        return pac.PAC_ExtraDimension4;
                    }
                    else
                    {
                        return packageType?.PRO_ExtraDimension4;
                    }
                case 5:
                    if (pac.PAC_ExtraDimension5ManualChange || dontOverwriteSavedDimensions)
                    {
                        return pac.PAC_ExtraDimension5;
                    }
                    else
                    {
                        return packageType?.PRO_ExtraDimension5;
                    }
                default:
                    return 0;
            }
        }

        public int? CalculatePackageQuantity(Package pac, Product packageType)
        {
            // Falls back to 1 when there is no package type or the type defines no quantity, so an
            // unprotected package without a type counts as one.
            if (pac.PAC_QuantityManualChange || DontOverwriteSavedDimensions(packageType, pac.PAC_Id > 0))
            {
                return pac.PAC_Quantity;
            }
            else
            {
                return packageType?.PRO_PackageQuantity ?? 1;
            }
        }

        public decimal? CalculatePackageHeight(Package pac, Product packageType)
        {
            // Depth, width and height resolve the same way and are null without a package type.
            // GetCalculatedLengthWidthHeight then reads null as 0, so the geometric calculations
            // fail their positive-size checks.
            if (pac.PAC_HeightManualChange || DontOverwriteSavedDimensions(packageType, pac.PAC_Id > 0))
            {
                return pac.PAC_Height;
            }
            else
            {
                return packageType?.PRO_Height;
            }
        }

        public decimal? CalculatePackageWidth(Package pac, Product packageType)
        {
            if (pac.PAC_WidthManualChange || DontOverwriteSavedDimensions(packageType, pac.PAC_Id > 0))
            {
                return pac.PAC_Width;
            }
            else
            {
                return packageType?.PRO_Width;
            }
        }

        public decimal? CalculatePackageDepth(Package pac, Product packageType)
        {
            if (pac.PAC_DepthManualChange || DontOverwriteSavedDimensions(packageType, pac.PAC_Id > 0))
            {
                return pac.PAC_Depth;
            }
            else
            {
                return packageType?.PRO_Depth;
            }
        }

        public bool DontOverwriteSavedDimensions(Product packageType, bool isPackageSaved)
        {
            // True only for a saved package (positive id) whose type asks to keep saved
            // dimensions. New packages, and packages without a type, take the type's values or
            // defaults unless a field was edited manually.
            return (packageType?.PRO_DontOverrideSavedDimensions ?? false) && isPackageSaved;
        }

        public decimal? CalculatePackageLoadMeter(WeightCalculation weightCalculation, Package pac, Product packageType, DimensionData calcPacDimensions, out string loadMeterWarningText, out bool loadMeterCalculated)
        {
            // Precedence: the stored value when manual or protected, then the type's load meter
            // while depth and width are unchanged, then a geometric calculation when enabled, else
            // null. loadMeterCalculated becomes true only on the geometric path.
            loadMeterWarningText = "";
            loadMeterCalculated = false;

            // load meter is manual
            if (pac.PAC_LoadMeterManualChange || DontOverwriteSavedDimensions(packageType, pac.PAC_Id > 0))
            {
                return pac.PAC_LoadMeter;
            }

            // load meter is set in package type and depth nor width is manual
            if (packageType?.PRO_LoadMeter != null && !pac.PAC_DepthManualChange && !pac.PAC_WidthManualChange)
            {
                return packageType.PRO_LoadMeter.Value;
            }

            // load meter is calculated by depth and width
            if (weightCalculation.WCA_CalculateLoadMeter)
            {
                // The first element holds the larger footprint side and the second the smaller, so
                // length here is the larger side. The product below does not depend on which side
                // is which.
                var (length, width, height, sizeCheckOk, loadMeterSizeErrorMsg) = GetCalculatedLengthWidthHeight(weightCalculation, calcPacDimensions, WeightCalculation.Dimension.Loadmeter);
                // The size message is overwritten first by the volume check and then by the
                // length-weight check, so only the last failing check's text is kept.
                loadMeterWarningText = loadMeterSizeErrorMsg;
                var volumeCheckOk = !weightCalculation.WCA_CalculateLoadMeterOnlyIfNoVolume || (calcPacDimensions.Volume ?? 0M) == 0;
                if (!volumeCheckOk)
                {
                    loadMeterWarningText = TerminologyProvider.GetTerminology("WCA_TTT_CalculateLoadMeterOnlyIfNoVolume");
                }
                var lengthWeightCheckOk = !weightCalculation.WCA_CalculateLoadMeterOnlyIfNoLengthWeight || (calcPacDimensions.LengthWeight ?? 0M) == 0;
                if (!lengthWeightCheckOk)
                {
                    loadMeterWarningText = TerminologyProvider.GetTerminology("WCA_TTT_CalculateLoadMeterOnlyIfNoLengthWeight");
                }
                if (length > 0 && width > 0 && volumeCheckOk && lengthWeightCheckOk && sizeCheckOk)
                {
                    // Both sides must be positive, so a package missing depth or width yields
                    // null. A zero factor falls back to 1 to avoid dividing by zero. For example,
                    // sides of 1.2 and 0.8 with a factor of 2.4 give 0.96 / 2.4 = 0.4.
                    var loadMeterFactor = (weightCalculation.WCA_LoadMeterPerSquareMeter == 0) ? 1 : weightCalculation.WCA_LoadMeterPerSquareMeter;
                    var calculatedLoadMeter = (width * length) / loadMeterFactor;

                    if (weightCalculation.WCA_RRS_Id_LoadMeter != 0)
                    {
                        var rule = _cache.RoundingRuleSets.GetSingle(weightCalculation.OFF_Id, weightCalculation.WCA_RRS_Id_LoadMeter);
                        calculatedLoadMeter = rule.RoundValue(calculatedLoadMeter);
                    }
                    loadMeterCalculated = true;
                    return calculatedLoadMeter;
                }
            }

            // Null means this package has no load meter. It adds nothing to the delivery total,
            // and the pallet place calculation reads it as 0.
            return null;
        }

        public decimal? CalculatePackageVolume(WeightCalculation weightCalculation, Package pac, Product packageType, DimensionData calcPacDimension, out string volumeWarningText, out bool volumeCalculated)
        {
            // Same precedence as the load meter, except the type's volume is used only when none
            // of depth, width and height was changed manually.
            volumeWarningText = "";
            volumeCalculated = false;

            // package volume is manual
            if (pac.PAC_VolumeManualChange || DontOverwriteSavedDimensions(packageType, pac.PAC_Id > 0))
            {
                return pac.PAC_Volume;
            }

            // package volume is set in package type and depth or width or height are not manual
            if (packageType?.PRO_Volume != null && !pac.PAC_DepthManualChange && !pac.PAC_WidthManualChange && !pac.PAC_HeightManualChange)
            {
                return packageType.PRO_Volume.Value;
            }

            // package volume is calculated by depth, width and height
            if (weightCalculation.WCA_CalculateVolume)
            {
                // The deconstruction order differs from the load meter's, but volume is the
                // product of all three values, so which side lands where does not matter.
                var (width, length, height, sizeCheckOk, volumeSizeErrorMsg) = GetCalculatedLengthWidthHeight(weightCalculation, calcPacDimension, WeightCalculation.Dimension.Volume);
                volumeWarningText = volumeSizeErrorMsg;
                var basicValuesCheckOk = width > 0 && height > 0 && length > 0;
                var stackableCheckOk = !weightCalculation.WCA_CalculateVolumeOnlyIfStackable || pac.PAC_Stackable;
                // The stackable warning appears only when all three sizes are positive, so a
                // package that is missing a size is not told it must be stackable. When it
                // appears, it replaces the size message.
                if (!stackableCheckOk && basicValuesCheckOk)
                {
                    volumeWarningText = TerminologyProvider.GetTerminology("WCA_TTT_CalculateVolumeOnlyIfStackable");
                }
                if (basicValuesCheckOk && stackableCheckOk && sizeCheckOk)
                {
                    // For example, 1.2 × 0.8 × 1.0 gives 0.96, which is then rounded with
                    // WCA_RRS_Id_Volume when that id is nonzero.
                    var calculatedVolume = height * width * length;

                    if (weightCalculation.WCA_RRS_Id_Volume != 0)
                    {
                        var rule = _cache.RoundingRuleSets.GetSingle(weightCalculation.OFF_Id, weightCalculation.WCA_RRS_Id_Volume);
                        calculatedVolume = rule.RoundValue(calculatedVolume);
                    }
                    volumeCalculated = true;
                    return calculatedVolume;
                }
            }

            return null;
        }

        public decimal? CalculatePackagePalletPlace(WeightCalculation weightCalculation, Package pac, Product packageType, DimensionData calcPacDimensions, out string palletPlaceWarningText, bool loadmeterCalculated, out bool palletplaceCalculated)
        {
            // Precedence: the stored value when manual or protected, then the type's area
            // regardless of manual size changes, then a calculation from the package load meter
            // when enabled, else null.
            palletPlaceWarningText = "";
            palletplaceCalculated = false;

            // package area is manual
            if (pac.PAC_AreaManualChange || DontOverwriteSavedDimensions(packageType, pac.PAC_Id > 0))
            {
                return pac.PAC_Area;
            }

            // package area is set in package type 
            if (packageType?.PRO_Area != null)
            {
                return packageType.PRO_Area.Value;
            }

            // package area is calculated from the load meter and the pallets per load meter
            if (weightCalculation.WCA_CalculatePallet)
            {
                var (width, length, height, sizeCheckOk, palletSizeErrorMsg) = GetCalculatedLengthWidthHeight(weightCalculation, calcPacDimensions, WeightCalculation.Dimension.Palletplace);
                palletPlaceWarningText = palletSizeErrorMsg;
                // With this option, the footprint must divide evenly by the pallet length and
                // width in either orientation. Sides of 2.4 and 1.6 against a 1.2 by 0.8 pallet
                // pass, because 2.4 % 1.2 and 1.6 % 0.8 are both 0. A missing pallet length or
                // width makes the comparisons false. A zero side would pass the modulus test, so
                // the positive-size check is needed as well.
                if (weightCalculation.WCA_CalculatePalletOnlyIfMultipleOfPalletSize)
                {
                    var idealPallet = (width % weightCalculation.WCA_PalletLength == 0 && length % weightCalculation.WCA_PalletWidth == 0) || (length % weightCalculation.WCA_PalletLength == 0 && width % weightCalculation.WCA_PalletWidth == 0);
                    var intactBasics = width > 0 && length > 0;
                    if (!idealPallet || !intactBasics)
                    {
                        sizeCheckOk = false;
                        palletPlaceWarningText = GetPalletPlaceWarningText(weightCalculation);
                    }
                }

                if (sizeCheckOk)
                {
                    // Pallet place is the package load meter divided by WCA_PalletPerLoadMeter; it
                    // is 0 when that setting is 0, and a missing load meter counts as 0. For
                    // example, 0.4 / 2.5 gives 0.16. The result therefore depends on
                    // CalculatePackageLoadMeter having run first.
                    var calculatedPalletPlace = weightCalculation.WCA_PalletPerLoadMeter != 0 ? (calcPacDimensions.LoadMeter ?? 0) / weightCalculation.WCA_PalletPerLoadMeter : 0;

                    if (weightCalculation.WCA_RRS_Id_Pallet != 0)
                    {
                        var rule = _cache.RoundingRuleSets.GetSingle(weightCalculation.OFF_Id, weightCalculation.WCA_RRS_Id_Pallet);
                        calculatedPalletPlace = rule.RoundValue(calculatedPalletPlace);
                    }

                    palletplaceCalculated = true;
                    return calculatedPalletPlace;
                }
            }

            return null;
        }

        public (decimal length, decimal width, decimal height, bool sizeCheckOk, string sizeErrorMessage) GetCalculatedLengthWidthHeight(WeightCalculation weightCalculation, DimensionData calcPacDimensions, WeightCalculation.Dimension dimension)
        {
            // Normalises the footprint so that the first returned value is the larger of width and
            // length and the second the smaller, with missing values as 0. The max-dimension check
            // receives the smaller side as length and the larger as width, so the limits do not
            // depend on how the package was entered.
            var width = Math.Max(calcPacDimensions.Width ?? 0M, calcPacDimensions.Length ?? 0M);
            var length = Math.Min(calcPacDimensions.Width ?? 0M, calcPacDimensions.Length ?? 0M);
            var height = (calcPacDimensions.Height ?? 0M);

            var (sizeCheckOk, sizeErrorMessage) = weightCalculation.IsLowerThanMaxDimensions(dimension, length, width, height);

            return (width, length, height, sizeCheckOk, sizeErrorMessage);
        }

        public string GetPalletPlaceWarningText(WeightCalculation weightCalculation)
        {
            string ceilingInformation = "";
            // The pallet size is appended as two-decimal numbers only when both pallet length and
            // width are set, for example " (1.20/0.80)". Separators follow the current culture.
            if (weightCalculation.WCA_PalletLength != null)
            {
                if (weightCalculation.WCA_PalletWidth != null)
                {
                    ceilingInformation = " (" + weightCalculation.WCA_PalletLength.Value.ToString("N2") + "/" + weightCalculation.WCA_PalletWidth.Value.ToString("N2") + ")";
                }
            }
            return TerminologyProvider.GetTerminology("WCA_TTT_CalculatePalletOnlyIfMultipleOfPalletSize") + ceilingInformation;
        }

        public DimensionData GetManualDimensions(Delivery del)
        {
            // Copies only the delivery fields that are set, so unset manual values leave the
            // computed ones intact when merged with replace. Height and length weight have no
            // manual counterpart here.
            DimensionData ar = new DimensionData();
            if (del.DEL_Area.HasValue)
            {
                ar.Area = del.DEL_Area.Value;
            }
            if (del.DEL_LoadMeter.HasValue)
            {
                ar.LoadMeter = del.DEL_LoadMeter.Value;
            }
            if (del.DEL_Packages.HasValue)
            {
                ar.Packages = del.DEL_Packages.Value;
            }
            if (del.DEL_Volume.HasValue)
            {
                ar.Volume = del.DEL_Volume.Value;
            }
            if (del.DEL_Weight.HasValue)
            {
                ar.Weight = del.DEL_Weight.Value;
            }
            if (del.DEL_ExtraDimension1.HasValue)
            {
                ar.ExtraDimension1 = del.DEL_ExtraDimension1.Value;
            }
            if (del.DEL_ExtraDimension2.HasValue)
            {
                ar.ExtraDimension2 = del.DEL_ExtraDimension2.Value;
            }
            if (del.DEL_ExtraDimension3.HasValue)
            {
                ar.ExtraDimension3 = del.DEL_ExtraDimension3.Value;
            }
            if (del.DEL_ExtraDimension4.HasValue)
            {
                ar.ExtraDimension4 = del.DEL_ExtraDimension4.Value;
            }
            if (del.DEL_ExtraDimension5.HasValue)
            {
                ar.ExtraDimension5 = del.DEL_ExtraDimension5.Value;
            }
            if (del.DEL_Length.HasValue)
            {
                ar.Length = del.DEL_Length;
            }
            if (del.DEL_Width.HasValue)
            {
                ar.Width = del.DEL_Width;
            }
            return ar;
        }

        public void RefreshDeliveryProducts(Delivery del)
        {
            // Package types are refreshed first. Then each product line without a manually edited
            // quantity gets the summed quantity of the active packages that reference its product.
            foreach (var p in del.Packages.ActiveItems)
            {
                p.RefreshPackageType();
            }

            foreach (var prod in del.PriceListHelper.Products)
            {
                if (prod.DeliveryProduct?.DPR_QuantityManualEdit ?? false)
                {
                    continue;
                }
                int? quantity = null;
                foreach (var p in del.Packages.ActiveItems)
                {
                    if (p.PAC_PRO_Id == prod.Product.PRO_Id)
                    {
                        // For example, two packages of the same product with quantities 3 and 2
                        // give 5.
                        quantity = (quantity ?? 0) + p.PAC_Quantity;
                    }
                }
                // Null is assigned as well, so a product with no packages loses any previously
                // derived quantity.
                prod.Quantity = quantity;
                if (quantity.HasValue)
                {
                    prod.DeliveryProduct.DPR_QuantityManualEdit = false;
                }
            }
        }

        /// <summary>
        /// Returns false without calculating when no weight calculation can be resolved (office id
        /// 0), though the products are still refreshed before that check. Otherwise returns true,
        /// whether or not anything changed.
        /// </summary>
        public bool CalculateWeights(Delivery del)
        {
            // The previous values and the product summary are captured before any refresh, so the
            // comparison at the end also detects product quantities rederived from packages during
            // this run.
            var oldCalculatedWeight = del.DEL_CalculatedWeight;
            var oldCalculatedVolume = del.DEL_CalculatedVolume;
            var oldCalculatedArea = del.DEL_CalculatedArea;
            var oldCalculatedLoadMeter = del.DEL_CalculatedLoadMeter;
            var oldCalculatedLength = del.DEL_CalculatedLength;
            var oldCalculatedWidth = del.DEL_CalculatedWidth;
            var oldCalculatedPackages = del.DEL_CalculatedPackages;
            var oldCalculatedEd1 = del.DEL_CalculatedExtraDimension1;
            var oldCalculatedEd2 = del.DEL_CalculatedExtraDimension2;
            var oldCalculatedEd3 = del.DEL_CalculatedExtraDimension3;
            var oldCalculatedEd4 = del.DEL_CalculatedExtraDimension4;
            var oldCalculatedEd5 = del.DEL_CalculatedExtraDimension5;
            var oldCalculatedLengthWeight = del.DEL_LengthWeight;
            var oldProductSummary = GetProductSummary(del);

            // Passing 0 for the last two ids limits the setting to the office, price list, service
            // type and customer layers.
            var weightCalculation = GetWeightCalculation(del.OFF_Id, del.DEL_PLI_Id, del.DEL_PST_Id, del.DEL_CUS_Id, 0, 0);

            RefreshDeliveryProducts(del);

            if (weightCalculation == null)
            {
                return false;
            }

            DimensionDataWithPackages dimensions = GetCalculatedDimensionData(del, weightCalculation);
            // The raw totals are stored first. Weight and LengthWeight are rewritten below from
            // the factor weights, which pass them through unchanged, so their values stay the
            // same.
            del.DEL_CalculatedWeight = dimensions.Weight;
            del.DEL_CalculatedVolume = dimensions.Volume;
            del.DEL_CalculatedArea = dimensions.Area;
            del.DEL_CalculatedLoadMeter = dimensions.LoadMeter;
            del.DEL_CalculatedLength = dimensions.Length;
            del.DEL_CalculatedWidth = dimensions.Width;
            del.DEL_CalculatedPackages = dimensions.Packages;
            del.DEL_CalculatedExtraDimension1 = dimensions.ExtraDimension1;
            del.DEL_CalculatedExtraDimension2 = dimensions.ExtraDimension2;
            del.DEL_CalculatedExtraDimension3 = dimensions.ExtraDimension3;
            del.DEL_CalculatedExtraDimension4 = dimensions.ExtraDimension4;
            del.DEL_CalculatedExtraDimension5 = dimensions.ExtraDimension5;
            del.DEL_LengthWeight = dimensions.LengthWeight;

            // Writes each package's resolved values back, matching the recorded reference among
            // all packages of the delivery. Missing values are stored as 0, while quantity, length
            // weight, goods type and text are overwritten only when present.
            foreach (var pac in dimensions.PackageDimensions)
            {
                var deliveryPackage = del.Packages.FirstOrDefault(p => p == pac.Item1);
                if (deliveryPackage != null)
                {
                    // Both settings are switched on before the assignments and reset after them;
                    // keep new assignments between the two so they are made under the same
                    // settings.
                    deliveryPackage.SetPerformingNonManualChange(true);
                    deliveryPackage.NoActions = true;

                    if (pac.Item2.Packages.HasValue)
                    {
                        deliveryPackage.PAC_Quantity = pac.Item2.Packages.Value;
                    }
                    deliveryPackage.PAC_Depth = pac.Item2.Length ?? 0;
                    deliveryPackage.PAC_Height = pac.Item2.Height ?? 0;
                    deliveryPackage.PAC_Width = pac.Item2.Width ?? 0;
                    deliveryPackage.PAC_Weight = pac.Item2.Weight ?? 0;
                    deliveryPackage.PAC_ExtraDimension1 = pac.Item2.ExtraDimension1 ?? 0;
                    deliveryPackage.PAC_ExtraDimension2 = pac.Item2.ExtraDimension2 ?? 0;
                    deliveryPackage.PAC_ExtraDimension3 = pac.Item2.ExtraDimension3 ?? 0;
                    deliveryPackage.PAC_ExtraDimension4 = pac.Item2.ExtraDimension4 ?? 0;
                    deliveryPackage.PAC_ExtraDimension5 = pac.Item2.ExtraDimension5 ?? 0;
                    deliveryPackage.PAC_LoadMeter = pac.Item2.LoadMeter ?? 0;
                    deliveryPackage.PAC_Volume = pac.Item2.Volume ?? 0;
                    deliveryPackage.PAC_Area = pac.Item2.Area ?? 0;
                    deliveryPackage.VolumeWarningText = pac.Item2.VolumeWarningText;
                    deliveryPackage.LoadMeterWarningText = pac.Item2.LoadMeterWarningText;
                    deliveryPackage.PalletPlaceWarningText = pac.Item2.AreaWarningText;

                    if (pac.Item2.LengthWeight.HasValue)
                    {
                        deliveryPackage.PAC_LengthWeight = pac.Item2.LengthWeight.Value;
                    }

                    if (pac.Item2.GoodsType != null)
                    {
                        deliveryPackage.PAC_GoodsType = pac.Item2.GoodsType;
                    }

                    if (pac.Item2.Text != null)
                    {
                        deliveryPackage.PAC_Text = pac.Item2.Text;
                    }

                    // Computed after the write-back because CalculatePricingWeightForPackage reads
                    // the package's stored fields, which now hold the resolved values.
                    deliveryPackage.PAC_PricingWeight = CalculatePricingWeightForPackage(deliveryPackage, weightCalculation);

                    deliveryPackage.SetPerformingNonManualChange(false);
                    deliveryPackage.NoActions = false;
                }
            }

            // Converts the merged totals into factor weights with per-dimension rounding. Volume,
            // area, load meter and extra-dimension weights go into their own weight fields, while
            // the raw totals stored above stay as they are.
            var weightFactors = CalculateWeights(dimensions, weightCalculation);
            del.DEL_CalculatedWeight = weightFactors.Weight;
            del.DEL_VolumeWeight = weightFactors.Volume;
            del.DEL_AreaWeight = weightFactors.Area;
            del.DEL_LoadMeterWeight = weightFactors.LoadMeter;
            del.DEL_ExtraDimension1Weight = weightFactors.ExtraDimension1;
            del.DEL_ExtraDimension2Weight = weightFactors.ExtraDimension2;
            del.DEL_ExtraDimension3Weight = weightFactors.ExtraDimension3;
            del.DEL_ExtraDimension4Weight = weightFactors.ExtraDimension4;
            del.DEL_ExtraDimension5Weight = weightFactors.ExtraDimension5;
            del.DEL_LengthWeight = weightFactors.LengthWeight;

            var newPricingWeight = CalculatePricingWeight(weightFactors, del, weightCalculation);
            var newProductSummary = GetProductSummary(del);

            // The comparison uses DEL_PricingWeight before it is updated below, so that assignment
            // must stay after this check. A difference in any calculated value, in the pricing
            // weight or in the product summary queues a weight task on the delivery.
            if (del.DEL_PricingWeight != newPricingWeight
                || oldCalculatedWeight != del.DEL_CalculatedWeight
                || oldCalculatedVolume != del.DEL_CalculatedVolume
                || oldCalculatedArea != del.DEL_CalculatedArea
                || oldCalculatedLoadMeter != del.DEL_CalculatedLoadMeter
                || oldCalculatedLength != del.DEL_CalculatedLength
                || oldCalculatedWidth != del.DEL_CalculatedWidth
                || oldCalculatedPackages != del.DEL_CalculatedPackages
                || oldCalculatedEd1 != del.DEL_CalculatedExtraDimension1
                || oldCalculatedEd2 != del.DEL_CalculatedExtraDimension2
                || oldCalculatedEd3 != del.DEL_CalculatedExtraDimension3
                || oldCalculatedEd4 != del.DEL_CalculatedExtraDimension4
                || oldCalculatedEd5 != del.DEL_CalculatedExtraDimension5
                || oldCalculatedLengthWeight != del.DEL_LengthWeight
                || ProductSummaryDiffers(oldProductSummary, newProductSummary)
               )
            {
                del.AddPendingWorkerTimerTaskTypesChange(Data.Delivery.PendingWorkerTimerTaskTypes.Weight);
            }

            del.DEL_PricingWeight = newPricingWeight;
            return true;
        }

        public bool ProductSummaryDiffers(Dictionary<int, int> original, Dictionary<int, int> current)
        {
            // Two summaries differ when one has a product id the other lacks, or a shared id has a
            // different quantity. For example, {5: 2} differs from {5: 3} and from an empty
            // summary. Once the key sets are equal, indexing current cannot fail.
            bool keysDiffer = original.Keys.Any(key => !current.ContainsKey(key)) || current.Keys.Any(key => !original.ContainsKey(key));
            if (keysDiffer)
            {
                return true;
            }
            foreach (int key in original.Keys)
            {
                if (current[key] != original[key])
                {
                    return true;
                }
            }
            return false;
        }

        public Dictionary<int, int> GetProductSummary(Delivery del)
        {
            // Maps product id to quantity for active lines with a positive quantity, so a line
            // that drops to zero looks like a removed product. Two such lines with the same
            // product id make Dictionary.Add throw.
            Dictionary<int, int> summary = new Dictionary<int, int>();
            foreach (DeliveryProduct dpr in del.DeliveryProducts.ActiveItems)
            {
                if (dpr.DPR_Quantity > 0)
                {
                    summary.Add(dpr.DPR_PRO_Id, dpr.DPR_Quantity);
                }
            }
            return summary;
        }

        public WeightFactorCalculatorImplementation(ICache cache)
        {
            // Every settings and rounding lookup in this class goes through the cache given here.
            _cache = cache;
        }
    }
}
