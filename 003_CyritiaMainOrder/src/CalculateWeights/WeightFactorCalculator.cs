/*
 * Works out a delivery's dimensions and turns them into weights, then into one pricing weight. The
 * dimensions are weight, volume, pallet area, load meter, length weight and five extra dimensions.
 * The instance CalculateWeights(Delivery) drives the work. It resolves the layered
 * WeightCalculation settings, refreshes product quantities from packages and merges four dimension
 * sources: products, packages, capacities and manual values. It writes the per-package and
 * delivery values back, then applies the factors and works out the pricing weight. Each package
 * value is kept from the stored value when it was changed by hand or is protected, otherwise taken
 * from the package type, otherwise calculated. A snapshot taken at the start decides whether a
 * Weight worker task is queued.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.CalculateWeights
{
	/// <summary>
	/// Has no fields. CalculateWeights(Delivery) and its private helpers are the only instance
	/// members; everything else is static and reads offices, price lists, settings and rounding
	/// rule sets through Cache.
	/// </summary>
	public class WeightFactorCalculator
	{	
        /// <summary>
        /// Turns merged raw dimension totals into weights, one GetRoundedWeight call per dimension.
        /// Weight and LengthWeight pass through unscaled. Every other dimension is multiplied by
        /// its factor and rounded with its own rounding rule set. A null input dimension stays
        /// null. Length, Width, Height and Packages are not copied into the result. Example: Volume
        /// 2.5 with WCA_VolumeFactor 250 gives 625 before rounding.
        /// </summary>
        internal static DimensionData CalculateWeights(DimensionData calculatedDimensions, WeightCalculation wca)
		{
            DimensionData result = new DimensionData();

            result.Weight = GetRoundedWeight(wca, Dimension.Weight, calculatedDimensions);
            result.Volume = GetRoundedWeight(wca, Dimension.Volume, calculatedDimensions);
            // Area is fed in as Dimension.Pallet, so the pallet factor and the pallet rounding
            // rule set apply to it.
            result.Area = GetRoundedWeight(wca, Dimension.Pallet, calculatedDimensions);
            result.LoadMeter = GetRoundedWeight(wca, Dimension.LoadMeter, calculatedDimensions);
            result.ExtraDimension1 = GetRoundedWeight(wca, Dimension.ExtraDimension1, calculatedDimensions);
            result.ExtraDimension2 = GetRoundedWeight(wca, Dimension.ExtraDimension2, calculatedDimensions);
            result.ExtraDimension3 = GetRoundedWeight(wca, Dimension.ExtraDimension3, calculatedDimensions);
            result.ExtraDimension4 = GetRoundedWeight(wca, Dimension.ExtraDimension4, calculatedDimensions);
            result.ExtraDimension5 = GetRoundedWeight(wca, Dimension.ExtraDimension5, calculatedDimensions);
            result.LengthWeight = GetRoundedWeight(wca, Dimension.LengthWeight, calculatedDimensions);

            return result;
		}

        /// <summary>
        /// The pricing weight is the largest delivery weight, with missing values counted as zero.
        /// It is compared with the pooled sum of extra dimensions that are not calculated
        /// individually. It can then be raised by the per-package total and is finally rounded with
        /// the overall rounding rule set. Example: Weight 120, Volume 300, and extra dimensions 80
        /// and 90 both pooled give max(300, 170) = 300.
        /// </summary>
        internal static decimal CalculatePricingWeight(DimensionData weights, Delivery del,
            WeightCalculation weightCalculation)
        {
            decimal result = Util.Max(weights.Weight.GetValueOrDefault(), weights.Volume.GetValueOrDefault(),
                weights.Area.GetValueOrDefault(), weights.LoadMeter.GetValueOrDefault(),
                weights.ExtraDimension1.GetValueOrDefault(), weights.ExtraDimension2.GetValueOrDefault(),
                weights.ExtraDimension3.GetValueOrDefault(), weights.ExtraDimension4.GetValueOrDefault(),
                weights.ExtraDimension5.GetValueOrDefault(), weights.LengthWeight.GetValueOrDefault());

            // Only extra dimensions whose individual-calculation flag is explicitly false enter
            // this sum. Together they can therefore beat every single value: 80 and 90 pooled give
            // 170, which is more than 90.
            decimal extraDimTotal = CalculateTotalExtraDimensionWeight(weightCalculation, weights.ExtraDimension1.GetValueOrDefault(), weights.ExtraDimension2.GetValueOrDefault(), weights.ExtraDimension3.GetValueOrDefault(), weights.ExtraDimension4.GetValueOrDefault(), weights.ExtraDimension5.GetValueOrDefault());

            result = Math.Max(result, extraDimTotal);

            // del may be null, and then this step is skipped. The per-package total is combined
            // through Math.Max, so it can only raise the result, never lower it.
            if (del != null && weightCalculation.WCA_PricingWeightPerPackage && del.Packages.ActiveItems.Count > 0)
            {
                //Calculate the pricing weight for packages if the setting is on and there are packages
                //and only if the weight of the delivery was not calculated with client data
                if (!del.DEL_Weight.HasValue)
                    result = Math.Max(CalculateTotalPricingWeightForAllPackages(del, weightCalculation), result);
            }

            //Round with rounding ruleset
            if (weightCalculation.WCA_RRS_Id.GetValueOrDefault(0) > 0)
                result = Cache.RoundingRuleSets.GetSingle(weightCalculation.OFF_Id, weightCalculation.WCA_RRS_Id.Value, true).RoundValue(result);

            // Rounding applies only when WCA_RRS_Id is positive; null or zero leaves the value as
            // computed.
            return result;
        }

        /// <summary>
        /// Refreshes package types. Then, for each product not marked as manually edited, it sets
        /// the quantity to the sum of PAC_Quantity over the active packages with the same product
        /// id. Example: two packages of product 7 with quantities 3 and 4 give 7.
        /// </summary>
        private void RefreshDeliveryProducts(Delivery del)
        {
            foreach (Package pac in del.Packages.ActiveItems)
            {
                pac.RefreshPackageType();
            }
            foreach (ProductWrapper pw in del.PriceListHelper.Products)
            {
                if (!(pw.DeliveryProduct?.DPR_QuantityManualEdit ?? false))
                {
                    // Starts as null rather than zero, so a product with no matching package ends
                    // with a null quantity instead of 0.
                    int? quantity = null;
                    foreach (var pac in del.Packages.ActiveItems)
                    {
                        if (pac.PAC_PRO_Id == pw.Product.PRO_Id)
                            quantity = (quantity ?? 0) + pac.PAC_Quantity;
                    }
                    pw.Quantity = quantity;
                    // The manual-edit flag is cleared only when at least one package supplied a
                    // quantity.
                    if (quantity != null)
                        pw.DeliveryProduct.DPR_QuantityManualEdit = false;
                }
            }
        }

        /// <summary>
        /// Recalculates every dimension and weight of the delivery and writes them back, including
        /// per-package values. Returns false when no weight calculation could be resolved; only
        /// package types and product quantities are refreshed in that case. A Weight worker
        /// task is queued only when the pricing weight, any calculated value or the product summary
        /// changed.
        /// </summary>
        internal bool CalculateWeights(Delivery del)
        {
            // Snapshot of every calculated value before anything is reassigned. The comparison at
            // the end uses it to decide whether the Weight task is queued, so these reads must
            // stay ahead of the assignments below.
            var originalWeight = del.DEL_CalculatedWeight;
            var originalVolume = del.DEL_CalculatedVolume;
            var originalArea = del.DEL_CalculatedArea;
            var originalLoadMeter = del.DEL_CalculatedLoadMeter;
            var originalLength = del.DEL_CalculatedLength;
            var originalWidth = del.DEL_CalculatedWidth;
            var originalPackages = del.DEL_CalculatedPackages;
            var originalExtra1 = del.DEL_CalculatedExtraDimension1;
            var originalExtra2 = del.DEL_CalculatedExtraDimension2;
            var originalExtra3 = del.DEL_CalculatedExtraDimension3;
            var originalExtra4 = del.DEL_CalculatedExtraDimension4;
            var originalExtra5 = del.DEL_CalculatedExtraDimension5;
            var originalLengthWeight = del.DEL_LengthWeight;
            // Taken before RefreshDeliveryProducts runs, so the final comparison is made against
            // the product quantities as they were before that refresh.
            var originalProductSummary = GetProductSummary(del);
            // The shipment, resource price list and price collection ids are passed as 0. Only the
            // office, price list, service type and customer layers apply here.
            WeightCalculation weightCalculation = GetWeightCalculation(del.OFF_Id, del.DEL_PLI_Id, del.DEL_PST_Id,
                del.DEL_CUS_Id, 0, 0, 0);

            // Runs before the null check, so package types and product quantities are refreshed
            // even when no weight calculation is found.
            RefreshDeliveryProducts(del);

            //If weight calculation is not found skip all dimension calculations
            if (weightCalculation == null)
                return false;

            //Parse weights into single WeightData collection
            DimensionDataWithPackages calculatedDimensions = GetCalculatedDimensionData(del, weightCalculation);
            //Set parsed weights to delivery
            del.DEL_CalculatedWeight = calculatedDimensions.Weight;
            del.DEL_CalculatedVolume = calculatedDimensions.Volume;
            del.DEL_CalculatedArea = calculatedDimensions.Area;
            del.DEL_CalculatedLoadMeter = calculatedDimensions.LoadMeter;
            // For packages, these totals come either from the length rule set aggregates or from
            // depth and width summed package by package in GetPackagesDimensions. Manual delivery
            // values replace them when set.
            del.DEL_CalculatedLength = calculatedDimensions.Length;
            del.DEL_CalculatedWidth = calculatedDimensions.Width;
            del.DEL_CalculatedPackages = calculatedDimensions.Packages;
            del.DEL_CalculatedExtraDimension1 = calculatedDimensions.ExtraDimension1;
            del.DEL_CalculatedExtraDimension2 = calculatedDimensions.ExtraDimension2;
            del.DEL_CalculatedExtraDimension3 = calculatedDimensions.ExtraDimension3;
            del.DEL_CalculatedExtraDimension4 = calculatedDimensions.ExtraDimension4;
            del.DEL_CalculatedExtraDimension5 = calculatedDimensions.ExtraDimension5;
            // DEL_CalculatedWeight and DEL_LengthWeight are written again after the factor step.
            // GetRoundedWeight passes both through unscaled and unrounded, so the second write
            // stores the same values.
            del.DEL_LengthWeight = calculatedDimensions.LengthWeight;

            //Set parsed package weights
            foreach ((Package pac, DimensionData weights) in calculatedDimensions.PackageDimensions)
            {
                // Matches by reference, so only package objects still contained in del.Packages
                // are updated. Entries whose package is no longer there are skipped.
                Package packageToEdit = del.Packages.FirstOrDefault(p => p == pac);
                if (packageToEdit != null)
                {
                    // Both flags are switched on before the calculated values are written and off
                    // again after the pricing weight is stored, so every assignment in between
                    // happens with them set.
                    packageToEdit.SetPerformingNonManualChange(true);
                    packageToEdit.NoActions = true;
                    // A null field means no result for it, so the package keeps its stored value.
                    if (weights.Packages != null)
                        packageToEdit.PAC_Quantity = weights.Packages.Value;

                    // Length maps to PAC_Depth, matching CalculatePackageDepth, which fills the
                    // Length field.
                    if (weights.Length != null)
                        packageToEdit.PAC_Depth = weights.Length.Value;
                    if (weights.Height != null)
                        packageToEdit.PAC_Height = weights.Height.Value;
                    if (weights.Width != null)
                        packageToEdit.PAC_Width = weights.Width.Value;
                    if (weights.Weight != null)
                        packageToEdit.PAC_Weight = weights.Weight.Value;

                    if (weights.ExtraDimension1 != null)
                        packageToEdit.PAC_ExtraDimension1 = weights.ExtraDimension1.Value;
                    if (weights.ExtraDimension2 != null)
                        packageToEdit.PAC_ExtraDimension2 = weights.ExtraDimension2.Value;
                    if (weights.ExtraDimension3 != null)
                        packageToEdit.PAC_ExtraDimension3 = weights.ExtraDimension3.Value;
                    if (weights.ExtraDimension4 != null)
                        packageToEdit.PAC_ExtraDimension4 = weights.ExtraDimension4.Value;
                    if (weights.ExtraDimension5 != null)
                        packageToEdit.PAC_ExtraDimension5 = weights.ExtraDimension5.Value;

                    if (weights.LoadMeter != null)
                        packageToEdit.PAC_LoadMeter = weights.LoadMeter.Value;
                    if (weights.Volume != null)
                        packageToEdit.PAC_Volume = weights.Volume.Value;
                    if (weights.Area != null)
                        packageToEdit.PAC_Area = weights.Area.Value;

                    // The warning texts are overwritten every time, even with an empty string. A
                    // warning left from an earlier pass is cleared when this pass produced none.
                    packageToEdit.VolumeWarningText = weights.VolumeWarningText;
                    packageToEdit.LoadMeterWarningText = weights.LoadMeterWarningText;
                    // The pallet place warning comes from AreaWarningText, which
                    // CalculatePackagePalletPlace fills.
                    packageToEdit.PalletPlaceWarningText = weights.AreaWarningText;

                    if (weights.LengthWeight != null)
                        packageToEdit.PAC_LengthWeight = weights.LengthWeight.Value;
                    if (weights.GoodsType != null)
                        packageToEdit.PAC_GoodsType = weights.GoodsType;
                    if (weights.Text != null)
                        packageToEdit.PAC_Text = weights.Text;
                

                // Must come after all the writes above. CalculatePricingWeightForPackage reads the
                // package's PAC_ fields, not the weights tuple, so an earlier call would use stale
                // values.
                packageToEdit.PAC_PricingWeight = CalculatePricingWeightForPackage(packageToEdit, weightCalculation);

                packageToEdit.SetPerformingNonManualChange(false);
                    packageToEdit.NoActions = false;
                }
            }

            //If weight calculation is not found skip rest of calculations
            if (weightCalculation == null)
                return false;

            //Calculate weights according to calculation settings
            var deliveryWeights = CalculateWeights(calculatedDimensions, weightCalculation);

            //Set weights to delivery
            del.DEL_CalculatedWeight = deliveryWeights.Weight;
            // The factored results go into the *Weight fields, while the raw merged dimensions
            // stay in the DEL_Calculated* fields set above.
            del.DEL_VolumeWeight = deliveryWeights.Volume;
            del.DEL_AreaWeight = deliveryWeights.Area;
            del.DEL_LoadMeterWeight = deliveryWeights.LoadMeter;
            del.DEL_ExtraDimension1Weight = deliveryWeights.ExtraDimension1;
            del.DEL_ExtraDimension2Weight = deliveryWeights.ExtraDimension2;
            del.DEL_ExtraDimension3Weight = deliveryWeights.ExtraDimension3;
            del.DEL_ExtraDimension4Weight = deliveryWeights.ExtraDimension4;
            del.DEL_ExtraDimension5Weight = deliveryWeights.ExtraDimension5;
            del.DEL_LengthWeight = deliveryWeights.LengthWeight;

            //calculate the pricing weight
            //or the maximum of weight volume, the pallet entities and the freight meters
            decimal pricingWeight = CalculatePricingWeight(deliveryWeights, del, weightCalculation);

            // Taken after the recalculation so it can be compared with the snapshot from the
            // start.
            var currentProductSummary = GetProductSummary(del);
            //if nothing changed, no weight task is queued
            if (del.DEL_PricingWeight == pricingWeight
                && originalWeight == del.DEL_CalculatedWeight
                && originalVolume == del.DEL_CalculatedVolume
                && originalArea == del.DEL_CalculatedArea
                && originalLoadMeter == del.DEL_CalculatedLoadMeter
                && originalLength == del.DEL_CalculatedLength
                && originalWidth == del.DEL_CalculatedWidth
                && originalPackages == del.DEL_CalculatedPackages
                && originalExtra1 == del.DEL_CalculatedExtraDimension1
                && originalExtra2 == del.DEL_CalculatedExtraDimension2
                && originalExtra3 == del.DEL_CalculatedExtraDimension3
                && originalExtra4 == del.DEL_CalculatedExtraDimension4
                && originalExtra5 == del.DEL_CalculatedExtraDimension5
                && originalLengthWeight == del.DEL_LengthWeight
                && !ProductSummaryDiffers(originalProductSummary, currentProductSummary))
            {
            }
            else
            {
                // Reached when any value differs. The pricing-weight test compares against the
                // stored value because DEL_PricingWeight is only overwritten after this check;
                // swapping the order would hide pricing-weight changes.
                del.AddPendingWorkerTimerTaskTypesChange(Delivery.PendingWorkerTimerTaskTypes.Weight);
            }

            //Set calculated weight to reflect user changes according to pricing weight calculation
            del.DEL_PricingWeight = pricingWeight;

            // True means the whole recalculation ran. False is returned only when no weight
            // calculation was resolved.
            return true;
        }

        /// <summary>
        /// Compares the key sets in both directions, then the quantities. Example: {5:2} against
        /// {5:3} differs on the value, and {5:2} against {5:2, 8:1} differs on the second key
        /// check. The indexer in the loop cannot miss, because the first check already confirmed
        /// that every original key exists in current.
        /// </summary>
        private bool ProductSummaryDiffers(Dictionary<int, int> original, Dictionary<int, int> current)
        {
            if (original.Keys.Any(key => !current.ContainsKey(key)))
                return true;
            if (current.Keys.Any(key => !original.ContainsKey(key)))
                return true;
            foreach (int key in original.Keys)
            {
                if (current[key] != original[key])
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Counts only active products with a positive quantity. A product that moves between
        /// quantity 0 and being absent is therefore not a change. Dictionary.Add throws
        /// ArgumentException if two such lines share a DPR_PRO_Id.
        /// </summary>
        private Dictionary<int, int> GetProductSummary(Delivery del)
        {
            var dict = new Dictionary<int, int>();
            foreach (var dpr in del.DeliveryProducts.ActiveItems)
            {
                if (dpr.DPR_Quantity > 0)
                    dict.Add(dpr.DPR_PRO_Id, dpr.DPR_Quantity);
            }
            return dict;
        }

        /// <summary>
        /// Builds the settings in layers. The office's calculation is the base, then each nonzero
        /// id overrides it in this order: price list, service type, customer, shipment, resource
        /// price list, price collection calculation. Returns null only when OFF_Id is 0. An element
        /// whose own WCA id is 0 adds no layer. Example: office WCA 3 and customer WCA 9 give
        /// calculation 3 overridden by 9.
        /// </summary>
        internal static WeightCalculation GetWeightCalculation(int OFF_Id, int PLI_Id, int PST_Id, int CUS_Id, int WCA_Id_Shipment, int WCA_Id_ResourcePriceList, int WCA_Id_PriceCollectionCalculation)
        {
            if (OFF_Id == 0)
                return null;

            int WCA_Id_Office = Cache.Offices.GetSingle(OFF_Id).OFF_WCA_Id;
            int WCA_Id_PriceList = 0;
            int WCA_Id_ServiceType = 0;
            int WCA_Id_Customer = 0;

            if (PLI_Id != 0)
                WCA_Id_PriceList = Cache.PriceLists.GetSingle(OFF_Id, PLI_Id, true).PLI_WCA_Id;
            if (PST_Id != 0)
                WCA_Id_ServiceType = Cache.ServiceTypes.GetSingle(OFF_Id, PST_Id, true).PST_WCA_Id;
            if (CUS_Id != 0)
                WCA_Id_Customer = Cache.Customers.GetSingle(OFF_Id, CUS_Id, true).CUS_WCA_Id;

            // Base layer. Each OverrideSettings result replaces the variable, so later layers are
            // applied on top of earlier ones.
            WeightCalculation weightCalculation = Cache.WeightCalculations.GetSingle(OFF_Id, WCA_Id_Office, true);
            if (WCA_Id_PriceList != 0)
                weightCalculation = weightCalculation.OverrideSettings(Cache.WeightCalculations.GetSingle(OFF_Id, WCA_Id_PriceList, true));
            if (WCA_Id_ServiceType != 0)
                weightCalculation = weightCalculation.OverrideSettings(Cache.WeightCalculations.GetSingle(OFF_Id, WCA_Id_ServiceType, true));
            if (WCA_Id_Customer != 0)
                weightCalculation = weightCalculation.OverrideSettings(Cache.WeightCalculations.GetSingle(OFF_Id, WCA_Id_Customer, true));
            //additional parameters require that a calculation override is set on the relevant element - otherwise they are not considered
            if (WCA_Id_Shipment != 0)
                weightCalculation = weightCalculation.OverrideSettings(Cache.WeightCalculations.GetSingle(OFF_Id, WCA_Id_Shipment, true));
            if (WCA_Id_ResourcePriceList != 0)
                weightCalculation = weightCalculation.OverrideSettings(Cache.WeightCalculations.GetSingle(OFF_Id, WCA_Id_ResourcePriceList, true));
            if (WCA_Id_PriceCollectionCalculation != 0)
                weightCalculation = weightCalculation.OverrideSettings(Cache.WeightCalculations.GetSingle(OFF_Id, WCA_Id_PriceCollectionCalculation, true));

            return weightCalculation;
        }

        /// <summary>
        /// Chooses the raw value, factor and rounding rule set by dimension. Weight and
        /// LengthWeight use rule set 0, which fails the positive test, so they are never scaled or
        /// rounded here. A null raw value returns null through lifted multiplication. Example: Area
        /// 2 with WCA_PalletFactor 400 gives 800, then rounded if the pallet rule set id is
        /// positive.
        /// </summary>
        private static decimal? GetRoundedWeight(WeightCalculation weightCalculation, Dimension dim, DimensionData data)
        {
            decimal? value;
            int? roundignRuleSetId;
            switch (dim)
            {
                case Dimension.Weight:
                    value = data.Weight;
                    roundignRuleSetId = 0;
                    break;
                case Dimension.Volume:
                    value = data.Volume * weightCalculation.WCA_VolumeFactor;
                    roundignRuleSetId = weightCalculation.WCA_RRS_Id_VolumeWeight;
                    break;
                case Dimension.Pallet:
                    value = data.Area * weightCalculation.WCA_PalletFactor;
                    roundignRuleSetId = weightCalculation.WCA_RRS_Id_PalletWeight;
                    break;
                case Dimension.LoadMeter:
                    value = data.LoadMeter * weightCalculation.WCA_LoadMeterFactor;
                    roundignRuleSetId = weightCalculation.WCA_RRS_Id_LoadMeterWeight;
                    break;
                case Dimension.ExtraDimension1:
                    value = data.ExtraDimension1 * weightCalculation.WCA_ExtraDimension1Factor;
                    roundignRuleSetId = weightCalculation.WCA_RRS_Id_ExtraDimension1Weight;
                    break;
                case Dimension.ExtraDimension2:
                    value = data.ExtraDimension2 * weightCalculation.WCA_ExtraDimension2Factor;
                    roundignRuleSetId = weightCalculation.WCA_RRS_Id_ExtraDimension2Weight;
                    break;
                case Dimension.ExtraDimension3:
                    value = data.ExtraDimension3 * weightCalculation.WCA_ExtraDimension3Factor;
                    roundignRuleSetId = weightCalculation.WCA_RRS_Id_ExtraDimension3Weight;
                    break;
                case Dimension.ExtraDimension4:
                    value = data.ExtraDimension4 * weightCalculation.WCA_ExtraDimension4Factor;
                    roundignRuleSetId = weightCalculation.WCA_RRS_Id_ExtraDimension4Weight;
                    break;
                case Dimension.ExtraDimension5:
                    value = data.ExtraDimension5 * weightCalculation.WCA_ExtraDimension5Factor;
                    roundignRuleSetId = weightCalculation.WCA_RRS_Id_ExtraDimension5Weight;
                    break;
                case Dimension.LengthWeight:
                    value = data.LengthWeight;
                    roundignRuleSetId = 0;
                    break;
                // Covers enum members that have no weight, such as Quantity, Width, Height or the
                // text members; these yield null.
                default:
                    value = null;
                    roundignRuleSetId = null;
                    break;
            }
            if (value == null)
                return value;
            // Rounding applies only when the rule set id is positive.
            if (value != null && roundignRuleSetId.GetValueOrDefault(0) > 0)
                value = Cache.RoundingRuleSets.GetSingle(weightCalculation.OFF_Id, roundignRuleSetId.Value, true).RoundValue(value.Value);
            return value;
        }

        /// <summary>
        /// Adds the per-package pricing weights of all active packages. Example: packages worth 150
        /// and 200 give 350. With no active packages the result is 0.
        /// </summary>
        private static decimal CalculateTotalPricingWeightForAllPackages(Delivery del, WeightCalculation weightCalculation)
        {
            decimal totalCost = 0;
            foreach (Package pac in del.Packages.ActiveItems)
            {
                totalCost += CalculatePricingWeightForPackage(pac, weightCalculation);
            }
            return totalCost;
        }
  
        /// <summary>
        /// Multiplies the package's stored PAC_ values by its quantity and applies the factors
        /// through GetRoundedWeight. It returns the largest of weight, volume, pallet, load meter,
        /// length weight, each extra dimension and the pooled extras. Example: PAC_Weight 20,
        /// PAC_Volume 0.1, quantity 3 and volume factor 250 give weight 60 and volume weight 75, so
        /// 75.
        /// </summary>
        public static decimal CalculatePricingWeightForPackage(Package pac, WeightCalculation weightCalculation)
        {
            DimensionData weights = new DimensionData();
            // A negative quantity is clamped to 0, so it zeroes the contributions instead of
            // making them negative. With the ignore setting every package counts once.
            int quantity = weightCalculation.WCA_IgnoreQuantityCalculatingPackages ? 1 : Math.Max(pac.PAC_Quantity, 0);

            weights.Weight = pac.PAC_Weight * quantity;

            weights.Volume = pac.PAC_Volume * quantity;

            weights.Area = pac.PAC_Area * quantity;

            weights.LoadMeter = pac.PAC_LoadMeter * quantity;

            weights.ExtraDimension1 = pac.PAC_ExtraDimension1 * quantity;

            weights.ExtraDimension2 = pac.PAC_ExtraDimension2 * quantity;

            weights.ExtraDimension3 = pac.PAC_ExtraDimension3 * quantity;

            weights.ExtraDimension4 = pac.PAC_ExtraDimension4 * quantity;

            weights.ExtraDimension5 = pac.PAC_ExtraDimension5 * quantity;

            if (weightCalculation.LengthRuleSet != null)
            {
                // Length weight is set only when the rule set exists and either it allows
                // non-stackable packages or the package is stackable; otherwise it stays null and
                // counts as zero. The last argument is 0 here, while GetPackagesDimensions passes
                // the summed heights.
                if (!weightCalculation.LengthRuleSet.LRS_OnlyIfStackable || pac.PAC_Stackable)
                    weights.LengthWeight = (weightCalculation.LengthRuleSet?.CalculateLengthWeight(pac.PAC_Depth, pac.PAC_Width, pac.PAC_Height, pac.PAC_Weight, 0) ?? decimal.Zero) * quantity;
            }

            decimal result = Util.Max(
                GetRoundedWeight(weightCalculation, Dimension.Weight, weights) ?? decimal.Zero,
                GetRoundedWeight(weightCalculation, Dimension.Volume, weights) ?? decimal.Zero,
                GetRoundedWeight(weightCalculation, Dimension.Pallet, weights) ?? decimal.Zero,
                GetRoundedWeight(weightCalculation, Dimension.LoadMeter, weights) ?? decimal.Zero,
                GetRoundedWeight(weightCalculation, Dimension.LengthWeight, weights) ?? decimal.Zero
                );

            decimal extra1 = GetRoundedWeight(weightCalculation, Dimension.ExtraDimension1, weights) ?? decimal.Zero;
            decimal extra2 = GetRoundedWeight(weightCalculation, Dimension.ExtraDimension2, weights) ?? decimal.Zero;
            decimal extra3 = GetRoundedWeight(weightCalculation, Dimension.ExtraDimension3, weights) ?? decimal.Zero;
            decimal extra4 = GetRoundedWeight(weightCalculation, Dimension.ExtraDimension4, weights) ?? decimal.Zero;
            decimal extra5 = GetRoundedWeight(weightCalculation, Dimension.ExtraDimension5, weights) ?? decimal.Zero;
            decimal extraDimTotal = CalculateTotalExtraDimensionWeight(weightCalculation, extra1, extra2, extra3, extra4, extra5);

            // Extras are compared one by one and as a pooled sum, so the pool wins only when it
            // exceeds every single value.
            result = Util.Max(result, extra1, extra2, extra3, extra4, extra5, extraDimTotal);
            return result;
        }

        /// <summary>
        /// Adds each extra dimension whose individual flag is explicitly false. A null flag counts
        /// as true and keeps that extra out. Example: flags false, null, false, true, true with
        /// extra1 10 and extra3 5 give 15.
        /// </summary>
        private static decimal CalculateTotalExtraDimensionWeight(WeightCalculation weightCalculation, decimal extra1, decimal extra2, decimal extra3, decimal extra4, decimal extra5)
        {
            decimal result = 0;
            if (!(weightCalculation.WCA_IndividualCalculationExtra1 ?? true))
                result += extra1;
            if (!(weightCalculation.WCA_IndividualCalculationExtra2 ?? true))
                result += extra2;
            if (!(weightCalculation.WCA_IndividualCalculationExtra3 ?? true))
                result += extra3;
            if (!(weightCalculation.WCA_IndividualCalculationExtra4 ?? true))
                result += extra4;
            if (!(weightCalculation.WCA_IndividualCalculationExtra5 ?? true))
                result += extra5;

            return result;
        }

        /// <summary>
        /// Products, packages and capacities are combined by taking the maximum per field, and
        /// manual values then replace. Example: product weight 100 and package weight 140 give 140;
        /// a manual weight of 90 then gives 90. Manual values must come last so they win.
        /// </summary>
        internal static DimensionDataWithPackages GetCalculatedDimensionData(Delivery del, WeightCalculation weightCalculation)
        {
            DimensionDataWithPackages dd = new DimensionDataWithPackages();
            ConsiderDimensions(dd, GetProductDimensions(del), false); // Products
            ConsiderDimensions(dd, GetPackagesDimensions(del, weightCalculation), false); // Packages
            ConsiderDimensions(dd, GetCapacityDimensions(del), false); // Capacity
            ConsiderDimensions(dd, GetManualDimensions(del), true); // Manual values
            return dd;
        }

        /// <summary>
        /// A non-null source field is taken as is when the target is null or replace is set, and
        /// otherwise combined by maximum. Null source fields never clear the target.
        /// PackageDimensions is taken from any source that carries it. Warning texts, GoodsType and
        /// Text are not merged.
        /// </summary>
        private static void ConsiderDimensions(DimensionDataWithPackages dd, DimensionData source, bool replace)
        {
            if (source is DimensionDataWithPackages source2 && source2.PackageDimensions != null)
            {
                dd.PackageDimensions = source2.PackageDimensions;
            }
            if (source.Weight != null)
            {
                if (dd.Weight != null && !replace)
                    dd.Weight = Math.Max(dd.Weight.Value, source.Weight.Value);
                else
                    dd.Weight = source.Weight;
            }
            if (source.Volume != null)
            {
                if (dd.Volume != null && !replace)
                    dd.Volume = Math.Max(dd.Volume.Value, source.Volume.Value);
                else
                    dd.Volume = source.Volume;
            }
            if (source.Area != null)
            {
                if (dd.Area != null && !replace)
                    dd.Area = Math.Max(dd.Area.Value, source.Area.Value);
                else
                    dd.Area = source.Area;
            }
            if (source.LoadMeter != null)
            {
                if (dd.LoadMeter != null && !replace)
                    dd.LoadMeter = Math.Max(dd.LoadMeter.Value, source.LoadMeter.Value);
                else
                    dd.LoadMeter = source.LoadMeter;
            }

            if (source.Length != null)
            {
                if (dd.Length != null && !replace)
                    dd.Length = Math.Max(dd.Length.Value, source.Length.Value);
                else
                    dd.Length = source.Length;
            }
            if (source.LengthWeight != null)
            {
                if (dd.LengthWeight != null && !replace)
                    dd.LengthWeight = Math.Max(dd.LengthWeight.Value, source.LengthWeight.Value);
                else
                    dd.LengthWeight = source.LengthWeight;
            }
            
            if (source.Width != null)
            {
                if (dd.Width != null && !replace)
                    dd.Width = Math.Max(dd.Width.Value, source.Width.Value);
                else
                    dd.Width = source.Width;
            }
            if (source.Height != null)
            {
                if (dd.Height != null && !replace)
                    dd.Height = Math.Max(dd.Height.Value, source.Height.Value);
                else
                    dd.Height = source.Height;
            }
            if (source.Packages != null)
            {
                if (dd.Packages != null && !replace)
                    dd.Packages = Math.Max(dd.Packages.Value, source.Packages.Value);
                else
                    dd.Packages = source.Packages;
            }

            if (source.ExtraDimension1 != null)
            {
                if (dd.ExtraDimension1 != null && !replace)
                    dd.ExtraDimension1 = Math.Max(dd.ExtraDimension1.Value, source.ExtraDimension1.Value);
                else
                    dd.ExtraDimension1 = source.ExtraDimension1;
            }
            if (source.ExtraDimension2 != null)
            {
                if (dd.ExtraDimension2 != null && !replace)
                    dd.ExtraDimension2 = Math.Max(dd.ExtraDimension2.Value, source.ExtraDimension2.Value);
                else
                    dd.ExtraDimension2 = source.ExtraDimension2;
            }
            if (source.ExtraDimension3 != null)
            {
                if (dd.ExtraDimension3 != null && !replace)
                    dd.ExtraDimension3 = Math.Max(dd.ExtraDimension3.Value, source.ExtraDimension3.Value);
                else
                    dd.ExtraDimension3 = source.ExtraDimension3;
            }
            if (source.ExtraDimension4 != null)
            {
                if (dd.ExtraDimension4 != null && !replace)
                    dd.ExtraDimension4 = Math.Max(dd.ExtraDimension4.Value, source.ExtraDimension4.Value);
                else
                    dd.ExtraDimension4 = source.ExtraDimension4;
            }
            if (source.ExtraDimension5 != null)
            {
                if (dd.ExtraDimension5 != null && !replace)
                    dd.ExtraDimension5 = Math.Max(dd.ExtraDimension5.Value, source.ExtraDimension5.Value);
                else
                    dd.ExtraDimension5 = source.ExtraDimension5;
            }
        }

        /// <summary>
        /// Adds CAT_ values times DCA_Quantity for every capacity line not flagged Delete. Example:
        /// 2 × area 0.96 gives 1.92. With no such line every field stays null, so this source
        /// leaves the merge untouched.
        /// </summary>
        private static DimensionData GetCapacityDimensions(Delivery del)
        {
            DimensionData dd = new DimensionData();
            foreach (DeliveryCapacity dpr in del.DeliveryCapacities)
            {
                if (!dpr.Delete)
                {
                    dd.Area = dd.Area.GetValueOrDefault() + Convert.ToDecimal(dpr.CAT_Area) * dpr.DCA_Quantity;
                    dd.LoadMeter = dd.LoadMeter.GetValueOrDefault() + Convert.ToDecimal(dpr.CAT_LoadMeter) * dpr.DCA_Quantity;
                    dd.Volume = dd.Volume.GetValueOrDefault() + Convert.ToDecimal(dpr.CAT_Volume) * dpr.DCA_Quantity;
                    dd.Weight = dd.Weight.GetValueOrDefault() + Convert.ToDecimal(dpr.CAT_Weight) * dpr.DCA_Quantity;
                }
            }
            return dd;
        }

        /// <summary>
        /// Adds only products not flagged Delete whose quantity was entered by hand.
        /// RefreshDeliveryProducts derives the other quantities from packages, whose dimensions
        /// enter through GetPackagesDimensions instead. With no qualifying product all fields stay
        /// null.
        /// </summary>
        private static DimensionData GetProductDimensions(Delivery del)
        {
            DimensionData wd = new DimensionData();

            //Parse weights
            foreach (DeliveryProduct dpr in del.DeliveryProducts)
            {
                if (!dpr.Delete && dpr.DPR_QuantityManualEdit)
                {
                    DimensionData dpdim = GetProductDimensions(dpr);

                    if (dpdim.Weight != null)
                        wd.Weight = wd.Weight.GetValueOrDefault() + dpdim.Weight.Value;

                    if (dpdim.Volume != null)
                        wd.Volume = wd.Volume.GetValueOrDefault() + dpdim.Volume.Value;

                    if (dpdim.LoadMeter != null)
                        wd.LoadMeter = wd.LoadMeter.GetValueOrDefault() + dpdim.LoadMeter.Value;

                    if (dpdim.Area != null)
                        wd.Area = wd.Area.GetValueOrDefault() + dpdim.Area.Value;

                    if (dpdim.ExtraDimension1 != null)
                        wd.ExtraDimension1 = wd.ExtraDimension1.GetValueOrDefault() + dpdim.ExtraDimension1.Value;

                    if (dpdim.ExtraDimension2 != null)
                        wd.ExtraDimension2 = wd.ExtraDimension2.GetValueOrDefault() + dpdim.ExtraDimension2.Value;

                    if (dpdim.ExtraDimension3 != null)
                        wd.ExtraDimension3 = wd.ExtraDimension3.GetValueOrDefault() + dpdim.ExtraDimension3.Value;

                    if (dpdim.ExtraDimension4 != null)
                        wd.ExtraDimension4 = wd.ExtraDimension4.GetValueOrDefault() + dpdim.ExtraDimension4.Value;

                    if (dpdim.ExtraDimension5 != null)
                        wd.ExtraDimension5 = wd.ExtraDimension5.GetValueOrDefault() + dpdim.ExtraDimension5.Value;  
                }
            }
            return wd;
        }
        /// <summary>
        /// Each value is the product's unit value times DPR_Quantity, with a missing unit value
        /// counted as 0. Example: PRO_Weight 12.5 × 4 gives 50.
        /// </summary>
        internal static DimensionData GetProductDimensions(DeliveryProduct deliveryProduct)
        {
            DimensionData wd = new DimensionData();

            decimal quantity = deliveryProduct.DPR_Quantity;

            wd.Weight = (deliveryProduct.PRO_Weight ?? 0) * quantity;

            wd.Volume = (deliveryProduct.PRO_Volume ?? 0) * quantity;

            wd.LoadMeter = (deliveryProduct.PRO_LoadMeter ?? 0) * quantity;

            wd.Area = (deliveryProduct.PRO_Area ?? 0) * quantity;

            wd.ExtraDimension1 = (deliveryProduct.PRO_ExtraDimension1 ?? 0) * quantity;

            wd.ExtraDimension2 = (deliveryProduct.PRO_ExtraDimension2 ?? 0) * quantity;

            wd.ExtraDimension3 = (deliveryProduct.PRO_ExtraDimension3 ?? 0) * quantity;

            wd.ExtraDimension4 = (deliveryProduct.PRO_ExtraDimension4 ?? 0) * quantity;

            wd.ExtraDimension5 = (deliveryProduct.PRO_ExtraDimension5 ?? 0) * quantity;

            return wd;
        }
       
        /// <summary>
        /// Makes two passes over the active packages, limited to one product when PRO_Id is
        /// nonzero. The first pass builds length and width aggregates from the length rule set. The
        /// second resolves each package, calculates its volume, load meter and pallet place, and
        /// adds everything times quantity into the totals. Example: greatest length over depths 1.2
        /// and 0.8 gives 1.2; sum of widths over 0.8 × 2 and 0.6 × 1 gives 2.2.
        /// </summary>
        internal static DimensionData GetPackagesDimensions(Delivery del, WeightCalculation weightCalculation, int PRO_Id = 0)
        {
            DimensionDataWithPackages dd = new DimensionDataWithPackages();
            LengthRuleSet lrs = weightCalculation.LengthRuleSet;
            decimal? LengthMax = null;
            decimal? WidthMax = null;
            decimal heights = 0;

            if (lrs != null)
            {
                if (lrs.LRS_UseGreatestLength || lrs.LRS_UseGreatestWidth || lrs.LRS_UseSumOfLengths || lrs.LRS_UseSumOfWidths)
                {
                    foreach (Package pac in del.Packages.ActiveItems)
                    {
                        if (PRO_Id == 0 || pac.PAC_PRO_Id == PRO_Id)
                        {
                            // Heights are summed for every matching package, including those the
                            // stackable rule skips, and without the quantity.
                            heights += pac.PAC_Height;

                            if (!lrs.LRS_OnlyIfStackable || pac.PAC_Stackable)
                            {
                                // Uses the raw PAC_Quantity here, not clamped at zero as in the
                                // second pass.
                                int quantity = weightCalculation.WCA_IgnoreQuantityCalculatingPackages ? 1 : pac.PAC_Quantity;

                                // Greatest length takes precedence over sum of lengths when both
                                // flags are set. The greatest value ignores quantity.
                                if (lrs.LRS_UseGreatestLength)
                                    LengthMax = Math.Max(LengthMax ?? 0, pac.PAC_Depth);
                                else if (lrs.LRS_UseSumOfLengths)
                                    LengthMax = (LengthMax ?? 0) + pac.PAC_Depth * quantity;

                                if (lrs.LRS_UseGreatestWidth)
                                    WidthMax = Math.Max(WidthMax ?? 0, pac.PAC_Width);
                                else if (lrs.LRS_UseSumOfWidths)
                                    WidthMax = (WidthMax ?? 0) + pac.PAC_Width * quantity;
                            }
                        }
                    }
                }
            }

            // Needs both aggregates. When only one exists, the per-package branch below calculates
            // length weight package by package, using the aggregate for that side.
            if (LengthMax != null && WidthMax != null)
                dd.LengthWeight = lrs.CalculateLengthWeight(LengthMax.Value, WidthMax.Value, 0, 0,heights );

            // These start as the aggregates and may be extended package by package below.
            dd.Length = LengthMax;
            dd.Width = WidthMax;

            foreach (Package pac in del.Packages.ActiveItems)
            {
                if (PRO_Id == 0 || pac.PAC_PRO_Id == PRO_Id)
                {
                    DimensionData dpdim = new DimensionData();

                    if (lrs != null) // für die gesamten Abmessungen, Länge und Breite werden nachträglich einzeln bestimmt
                    {
                        // Uses the aggregate where present and the package's own value otherwise.
                        // The missing side is summed across eligible packages into dd.Length or
                        // dd.Width. Ineligible packages get an explicit 0 so they still add to the
                        // length weight total.
                        if (LengthMax == null || WidthMax == null) // unterschiedliche Abmessungen nötig
                        {
                            if (!lrs.LRS_OnlyIfStackable || pac.PAC_Stackable)
                            {
                                // Reads the stored PAC_ values, not the values resolved from the
                                // package type further down.
                                dpdim.LengthWeight = lrs.CalculateLengthWeight(LengthMax ?? pac.PAC_Depth, WidthMax ?? pac.PAC_Width, pac.PAC_Height, pac.PAC_Weight, heights) ?? 0;
                                if (LengthMax == null)
                                    dd.Length = (dd.Length ?? 0) + pac.PAC_Depth;
                                if (WidthMax == null)
                                    dd.Width = (dd.Width ?? 0) + pac.PAC_Width;
                            }
                            else
                            {
                                dpdim.LengthWeight = 0;
                            }
                        }
                    }

                    Product pack = pac.GetPackageType();
                    dpdim.Packages = CalculatePackageQuantity(pac, pack);
                    // Counts with the resolved package count, clamped at 0, or 1 when quantities
                    // are ignored.
                    int quantity = weightCalculation.WCA_IgnoreQuantityCalculatingPackages ? 1 : Math.Max(dpdim.Packages ?? 0, 0);
                    dpdim.Length = CalculatePackageDepth(pac, pack);
                    dpdim.Width = CalculatePackageWidth(pac, pack);
                    dpdim.Height = CalculatePackageHeight(pac, pack);

                    dpdim.Weight = CalculatePackageTotalWeight(pac, pack);

                    dpdim.ExtraDimension1 = CalculatePackageTotalExtraDimension(pac, pack, 1);
                    dpdim.ExtraDimension2 = CalculatePackageTotalExtraDimension(pac, pack, 2);
                    dpdim.ExtraDimension3 = CalculatePackageTotalExtraDimension(pac, pack, 3); 
                    dpdim.ExtraDimension4 = CalculatePackageTotalExtraDimension(pac, pack, 4);
                    dpdim.ExtraDimension5 = CalculatePackageTotalExtraDimension(pac, pack, 5);

                    dpdim.GoodsType = CalculatePackageGoodsType(pac, pack);
                    dpdim.Text = CalculatePackageText(pac, pack);

                    bool volumeCalculated, loadmeterCalculated, palletplaceCalculated;

                    // Order matters. Length, width and height must already be on dpdim because
                    // GetCalculatedLengthWidthHeight reads them. Volume comes before load meter,
                    // whose only-if-no-volume check reads dpdim.Volume, and load meter comes
                    // before pallet place, which divides dpdim.LoadMeter.
                    dpdim.Volume = CalculatePackageVolume(weightCalculation, pac, pack, dpdim, out string volumeWarningText, out volumeCalculated);
                    dpdim.LoadMeter = CalculatePackageLoadMeter(weightCalculation, pac, pack, dpdim, out string loadmeterWarningText, out loadmeterCalculated);
                    dpdim.Area = CalculatePackagePalletPlace(weightCalculation, pac, pack, dpdim, out string palletPlaceWarningText, loadmeterCalculated, out palletplaceCalculated);
  
                    dpdim.VolumeWarningText = volumeWarningText;
                    dpdim.LoadMeterWarningText = loadmeterWarningText;
                    dpdim.AreaWarningText = palletPlaceWarningText;

                    // Stored with the package reference, which CalculateWeights(Delivery) later
                    // matches by reference.
                    dd.PackageDimensions.Add((pac, dpdim));
                    // Totals are per-package values times quantity. Example: volume 0.5 with
                    // quantity 4 adds 2.0.
                    dd.Volume = dd.Volume.GetValueOrDefault(0) + dpdim.Volume.GetValueOrDefault() * quantity;
                    dd.LoadMeter = dd.LoadMeter.GetValueOrDefault(0) + dpdim.LoadMeter.GetValueOrDefault() * quantity;
                    dd.Area = dd.Area.GetValueOrDefault(0) + dpdim.Area.GetValueOrDefault() * quantity;
                    dd.Weight = dd.Weight.GetValueOrDefault(0) + dpdim.Weight * quantity; ;

                    // Not multiplied, because the resolved package count already is the quantity.
                    dd.Packages = dd.Packages.GetValueOrDefault(0) + dpdim.Packages;

                    dd.ExtraDimension1 = dd.ExtraDimension1.GetValueOrDefault(0) + dpdim.ExtraDimension1 * quantity;
                    dd.ExtraDimension2 = dd.ExtraDimension2.GetValueOrDefault(0) + dpdim.ExtraDimension2 * quantity;
                    dd.ExtraDimension3 = dd.ExtraDimension3.GetValueOrDefault(0) + dpdim.ExtraDimension3 * quantity;
                    dd.ExtraDimension4 = dd.ExtraDimension4.GetValueOrDefault(0) + dpdim.ExtraDimension4 * quantity;
                    dd.ExtraDimension5 = dd.ExtraDimension5.GetValueOrDefault(0) + dpdim.ExtraDimension5 * quantity;

                    // Null when both aggregates were set, and then the delivery-level length
                    // weight from the first pass stands.
                    if (dpdim.LengthWeight != null)
                        dd.LengthWeight = dd.LengthWeight.GetValueOrDefault(0) + dpdim.LengthWeight.Value * quantity;
                }
            }
            return dd;
        }

        /// <summary>
        /// The stored goods type is kept when it was changed by hand or the saved package is
        /// protected. Otherwise the package type's value is used, or an empty string when there is
        /// no type.
        /// </summary>
        private static string CalculatePackageGoodsType(Package pac, Product packageType)
        {
            if (pac.PAC_GoodsTypeManualChange || DontOverwriteSavedDimensions(packageType, (pac.PAC_Id > 0)))
                return pac.PAC_GoodsType;
            return packageType?.PRO_GoodsType ?? "";
        }

        /// <summary>
        /// Uses the same rule as the goods type, with PRO_Text as the source.
        /// </summary>
        private static string CalculatePackageText(Package pac, Product packageType)
        {
            if (pac.PAC_TextManualChange || DontOverwriteSavedDimensions(packageType, (pac.PAC_Id > 0)))
                return pac.PAC_Text;
            return packageType?.PRO_Text ?? "";
        }

        /// <summary>
        /// Without a package type the weight falls back to 0.
        /// </summary>
        private static decimal? CalculatePackageTotalWeight (Package pac, Product packageType)
        {
            if (pac.PAC_WeightManualChange || DontOverwriteSavedDimensions(packageType, (pac.PAC_Id > 0)))
                return pac.PAC_Weight;
            return packageType?.PRO_Weight ?? 0;
        }
        /// <summary>
        /// Works out the protection once for the selected extra dimension. Numbers outside 1 to 5
        /// give 0.
        /// </summary>
        private static decimal? CalculatePackageTotalExtraDimension (Package pac, Product packageType, int extraDimensionNumber)
        {
            bool dontOverrideDimensions = DontOverwriteSavedDimensions(packageType, (pac.PAC_Id > 0));
            switch (extraDimensionNumber)
            {
                case 1:
                    if (pac.PAC_ExtraDimension1ManualChange || dontOverrideDimensions)
                        return pac.PAC_ExtraDimension1;
                    return packageType?.PRO_ExtraDimension1 ?? 0;
                case 2:
                    if (pac.PAC_ExtraDimension2ManualChange || dontOverrideDimensions)
                        return pac.PAC_ExtraDimension2;
                    return packageType?.PRO_ExtraDimension2 ?? 0;
                case 3:
                    if (pac.PAC_ExtraDimension3ManualChange || dontOverrideDimensions)
                        return pac.PAC_ExtraDimension3;
                    return packageType?.PRO_ExtraDimension3 ?? 0;
                case 4:
                    if (pac.PAC_ExtraDimension4ManualChange || dontOverrideDimensions)
                        return pac.PAC_ExtraDimension4;
                    return packageType?.PRO_ExtraDimension4 ?? 0;
                case 5:
                    if (pac.PAC_ExtraDimension5ManualChange || dontOverrideDimensions)
                        return pac.PAC_ExtraDimension5;
                    return packageType?.PRO_ExtraDimension5 ?? 0;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Falls back to 1 when there is no package type or it has no PRO_PackageQuantity. Example:
        /// a new package whose type leaves the quantity unset counts as 1.
        /// </summary>
        private static int? CalculatePackageQuantity(Package pac, Product packageType)
        {
            if (pac.PAC_QuantityManualChange || DontOverwriteSavedDimensions(packageType, (pac.PAC_Id > 0)))
                return pac.PAC_Quantity;
            return packageType?.PRO_PackageQuantity ?? 1;
        }

        private static decimal CalculatePackageHeight(Package pac, Product packageType)
        {
            if (pac.PAC_HeightManualChange || DontOverwriteSavedDimensions(packageType, (pac.PAC_Id > 0)))
                return pac.PAC_Height;
            return packageType?.PRO_Height ?? 0;
        }

        private static decimal CalculatePackageWidth(Package pac, Product packageType)
        {
            if (pac.PAC_WidthManualChange || DontOverwriteSavedDimensions(packageType, (pac.PAC_Id > 0)))
                return pac.PAC_Width;
            return packageType?.PRO_Width ?? 0;
        }

        /// <summary>
        /// Depth is what fills the Length field, and it falls back to 0 like height and width.
        /// </summary>
        private static decimal CalculatePackageDepth(Package pac, Product packageType)
        {
            if (pac.PAC_DepthManualChange || DontOverwriteSavedDimensions(packageType, (pac.PAC_Id > 0)))
                return pac.PAC_Depth;
            return packageType?.PRO_Depth ?? 0;
        }

        /// <summary>
        /// True only for a saved package (PAC_Id &gt; 0) whose type sets
        /// PRO_DontOverrideSavedDimensions. New packages always take the type's values unless a
        /// manual flag is set.
        /// </summary>
        private static bool DontOverwriteSavedDimensions (Product packageType, bool isPackageSaved)
        {
            if (packageType == null)
                return false;
            return packageType.PRO_DontOverrideSavedDimensions && isPackageSaved;
            
        }

        /// <summary>
        /// Tries the stored value, then the type's value if neither depth nor width was changed by
        /// hand, then len × wid / WCA_LoadMeterPerSquareMeter. The calculation needs positive
        /// dimensions, the volume and length weight conditions, and the maximum dimension check.
        /// Example: 1.2 × 0.8 / 2.4 gives 0.4. Later warnings overwrite earlier ones, so the length
        /// weight warning wins. Anything else returns 0.
        /// </summary>
        private static decimal CalculatePackageLoadMeter(WeightCalculation weightCalculation, Package pac, Product packageType, DimensionData calcPacDimensions, out string loadMeterWarningText, out bool loadMeterCalculated)
        {
            loadMeterWarningText = "";
            loadMeterCalculated = false;
            if (pac.PAC_LoadMeterManualChange || DontOverwriteSavedDimensions(packageType, (pac.PAC_Id > 0)))
                return pac.PAC_LoadMeter;

            if (packageType != null)
            {
                if (packageType.PRO_LoadMeter != null && !pac.PAC_DepthManualChange && !pac.PAC_WidthManualChange)
                    return packageType.PRO_LoadMeter.Value;
            }

            if (weightCalculation.WCA_CalculateLoadMeter)
            {
                (decimal len, decimal wid, decimal iheight, bool loadMeterMaxOk, string loadMeterWarningText1) = GetCalculatedLengthWidthHeight(weightCalculation, calcPacDimensions, WeightCalculation.Dimension.LoadMeter);
                loadMeterWarningText = loadMeterWarningText1;
                
                // The volume checked here is the one just calculated for this package.
                bool volumeOk = !weightCalculation.WCA_CalculateLoadMeterOnlyIfNoVolume || calcPacDimensions.Volume.GetValueOrDefault(0) == 0;
                if (!volumeOk)
                {
                    loadMeterWarningText = GlobalData.GetTerminology("WCA_TTT_CalculateLoadMeterOnlyIfNoVolume");
                }

                // Reads the per-package length weight, which is null in the aggregate path and
                // then counts as zero.
                bool lwOk = !weightCalculation.WCA_CalculateLoadMeterOnlyIfNoLengthWeight || (calcPacDimensions.LengthWeight ?? 0m) == 0m;
                if (!lwOk)
                {
                    loadMeterWarningText = GlobalData.GetTerminology("WCA_TTT_CalculateLoadMeterOnlyIfNoLengthWeight");
                }

                if (len > 0 && wid > 0 && volumeOk && lwOk && loadMeterMaxOk)
                {
                    // A setting of zero is treated as 1, which avoids division by zero.
                    decimal loadMeterPerSqM = weightCalculation.WCA_LoadMeterPerSquareMeter == 0 ? 1 : weightCalculation.WCA_LoadMeterPerSquareMeter;
                    decimal result = len * wid / loadMeterPerSqM;
                    if (weightCalculation.WCA_RSS_Id_LoadMeter != null)
                        result = Cache.RoundingRuleSets.GetSingle(weightCalculation.OFF_Id, weightCalculation.WCA_RSS_Id_LoadMeter.Value, true).RoundValue(result);

                    loadMeterCalculated = true;
                    return result;
                }
            }

            return 0;
        }

        /// <summary>
        /// The type's volume applies only when no depth, width or height was changed by hand.
        /// Otherwise the volume is height × length × width, provided all three are positive, the
        /// stackable condition holds and the maximum dimension check passes. Example: 1.5 × 1.2 ×
        /// 0.8 gives 1.44. Anything else returns 0.
        /// </summary>
        private static decimal CalculatePackageVolume(WeightCalculation weightCalculation, Package pac, Product packageType, DimensionData calcPacDimension, out string volumeWarningText, out bool volumeCalculated)
        {
            volumeWarningText = "";
            volumeCalculated = false;
            if (pac.PAC_VolumeManualChange || DontOverwriteSavedDimensions(packageType, (pac.PAC_Id > 0)))
                return pac.PAC_Volume;

            if (packageType != null)
            {
                if (packageType.PRO_Volume != null && !pac.PAC_DepthManualChange && !pac.PAC_WidthManualChange && !pac.PAC_HeightManualChange)
                    return packageType.PRO_Volume.Value;
            }

            if (weightCalculation.WCA_CalculateVolume)
            {
                (decimal len, decimal wid, decimal height, bool volumeMaxOk, string volumeWarningText1) = GetCalculatedLengthWidthHeight(weightCalculation, calcPacDimension, WeightCalculation.Dimension.Volume);
                volumeWarningText = volumeWarningText1; 

                bool lenwidheightOk = len > 0 && height > 0 && wid > 0;
                bool stackableOk = !weightCalculation.WCA_CalculateVolumeOnlyIfStackable || pac.PAC_Stackable;

                // The stackable warning is set only when the dimensions were valid, and it
                // replaces the maximum dimension text.
                if (!stackableOk && lenwidheightOk)
                {
                    volumeWarningText = GlobalData.GetTerminology("WCA_TTT_CalculateVolumeOnlyIfStackable");
                }

                if (lenwidheightOk && stackableOk && volumeMaxOk)
                {
                    decimal result = height * len * wid;
                    if (weightCalculation.WCA_RSS_Id_Volume != null)
                        result = Cache.RoundingRuleSets.GetSingle(weightCalculation.OFF_Id, weightCalculation.WCA_RSS_Id_Volume.Value, true).RoundValue(result);

                    volumeCalculated = true;
                    return result;
                }
            }

            return 0;
        }

        /// <summary>
        /// Unlike volume and load meter, the type's PRO_Area is used even when dimensions were
        /// changed by hand. The calculated value comes from the package's load meter, not from
        /// length × width. Length and width serve only the maximum dimension check and the
        /// pallet-size check.
        /// </summary>
        private static decimal CalculatePackagePalletPlace(WeightCalculation weightCalculation, Package pac, Product packageType, DimensionData calcPacDimensions, out string palletPlaceWarningText, bool loadmeterCalculated, out bool palletplaceCalculated)
        {
            palletPlaceWarningText = "";
            palletplaceCalculated = false;
            if (pac.PAC_AreaManualChange || DontOverwriteSavedDimensions(packageType, (pac.PAC_Id > 0)))
                return pac.PAC_Area;

            if (packageType != null)
            {
                if (packageType.PRO_Area != null)
                    return packageType.PRO_Area.Value;
            }

            if (weightCalculation.WCA_CalculatePallet)
            {
                (decimal len, decimal wid, decimal _, bool palletMaxOk, string palletPlaceWarningText1) = GetCalculatedLengthWidthHeight(weightCalculation, calcPacDimensions, WeightCalculation.Dimension.Pallet);
                palletPlaceWarningText = palletPlaceWarningText1;
                if (weightCalculation.WCA_CalculatePalletOnlyIfMultipleOfPalletSize)
                {
                    // Both orientations are accepted. With a 1.2 × 0.8 pallet, 2.4 × 0.8 passes
                    // and 1.0 × 0.8 fails. A null pallet length or width makes the lifted
                    // comparisons false.
                    bool lengthRatio = (len % weightCalculation.WCA_PalletLength == 0 && wid % weightCalculation.WCA_PalletWidth == 0) ||
                                       (len % weightCalculation.WCA_PalletWidth == 0 && wid % weightCalculation.WCA_PalletLength == 0);
                    bool dimensionsOk = len > 0 && wid > 0;
                    if (!lengthRatio || !dimensionsOk)
                    {
                        palletMaxOk = false;
                        palletPlaceWarningText = GetPalletPlaceWarningText(weightCalculation);
                    }
                }

                if (palletMaxOk)
                {
                    // Example: load meter 0.8 with WCA_PalletPerLoadMeter 0.4 gives 2. A setting
                    // of zero yields 0 instead of dividing.
                    decimal res = weightCalculation.WCA_PalletPerLoadMeter != 0
                        ? calcPacDimensions.LoadMeter.GetValueOrDefault(0) / weightCalculation.WCA_PalletPerLoadMeter
                        : 0;

                    if (weightCalculation.WCA_RSS_Id_Pallet != null)
                        res = Cache.RoundingRuleSets.GetSingle(weightCalculation.OFF_Id, weightCalculation.WCA_RSS_Id_Pallet.Value, true).RoundValue(res);

                    palletplaceCalculated = true;

                    return res;
                }
            }

            return 0;
        }

        /// <summary>
        /// Puts the larger of width and length into len and the smaller into wid, so the maximum
        /// checks do not depend on how a package was entered. Example: width 1.2 and length 0.8
        /// give len 1.2 and wid 0.8. Missing values count as 0.
        /// </summary>
        private static (decimal, decimal, decimal, bool, string) GetCalculatedLengthWidthHeight(WeightCalculation weightCalculation,
            DimensionData calcPacDimensions,
            WeightCalculation.Dimension dimension)
        {
            var len = Math.Max(calcPacDimensions.Width.GetValueOrDefault(0), calcPacDimensions.Length.GetValueOrDefault(0));
            var wid = Math.Min(calcPacDimensions.Width.GetValueOrDefault(0), calcPacDimensions.Length.GetValueOrDefault(0));
            var height = calcPacDimensions.Height.GetValueOrDefault(0);
            (bool dimensionMaxOk, string dimensionMaxText) = weightCalculation.IsLowerThanMaxDimensions(dimension, wid, len, height);

            return (len, wid, height, dimensionMaxOk, dimensionMaxText);
        }

        /// <summary>
        /// The pallet size is appended in "N2" format only when both pallet length and width are
        /// set. Example: " (1.20/0.80)", with separators following the current culture.
        /// </summary>
        private static string GetPalletPlaceWarningText(WeightCalculation weightCalculation)
        {
            string dimensions = "";
            if (weightCalculation.WCA_PalletLength != null)
            {
                if (weightCalculation.WCA_PalletWidth != null)
                    dimensions = $" ({weightCalculation.WCA_PalletLength.Value.ToString("N2")}/{weightCalculation.WCA_PalletWidth.Value.ToString("N2")})";
            }

            return GlobalData.GetTerminology("WCA_TTT_CalculatePalletOnlyIfMultipleOfPalletSize") + dimensions;
        }

        /// <summary>
        /// Sets only the non-null delivery fields, so replacing in the merge leaves other fields at
        /// their calculated values. Height and LengthWeight are never taken from manual input.
        /// </summary>
        private static DimensionData GetManualDimensions(Delivery del)
        {
            DimensionData dd = new DimensionData();
            if (del.DEL_Area != null)
                dd.Area = del.DEL_Area.Value;
            if (del.DEL_LoadMeter != null)
                dd.LoadMeter = del.DEL_LoadMeter.Value;
            if (del.DEL_Packages != null)
                dd.Packages = del.DEL_Packages.Value;
            if (del.DEL_Volume != null)
                dd.Volume = del.DEL_Volume.Value;
            if (del.DEL_Weight != null)
                dd.Weight = del.DEL_Weight.Value;
            if (del.DEL_ExtraDimension1 != null)
                dd.ExtraDimension1 = del.DEL_ExtraDimension1.Value;
            if (del.DEL_ExtraDimension2 != null)
                dd.ExtraDimension2 = del.DEL_ExtraDimension2.Value;
            if (del.DEL_ExtraDimension3 != null)
                dd.ExtraDimension3 = del.DEL_ExtraDimension3.Value;
            if (del.DEL_ExtraDimension4 != null)
                dd.ExtraDimension4 = del.DEL_ExtraDimension4.Value;
            if (del.DEL_ExtraDimension5 != null)
                dd.ExtraDimension5 = del.DEL_ExtraDimension5.Value;
            if (del.DEL_Length != null)
                dd.Length = del.DEL_Length;
            if (del.DEL_Width != null)
                dd.Width = del.DEL_Width;

            return dd;
        }

        /// <summary>
        /// Only members 0 to 9 have a case in GetRoundedWeight; the rest fall to its default and
        /// yield null. This is a separate enum from WeightCalculation.Dimension, which the maximum
        /// dimension checks use.
        /// </summary>
        public enum Dimension
        {
            Weight = 0,
            Volume = 1,
            Pallet = 2,
            LoadMeter = 3,
            LengthWeight = 4,
            ExtraDimension1 = 5,
            ExtraDimension2 = 6,
            ExtraDimension3 = 7,
            ExtraDimension4 = 8,
            ExtraDimension5 = 9,
            Quantity = 10,
            Width = 11,
            Height = 12,
            Depth = 13,
            PackageText = 14,
            PackageGoodsType = 15
        }
	}
}
