/*
 * Spreads a shipment's share of its delivery's prices, costs and resource values over resource
 * crediting units, then rolls those units back up into the shipment's income, cost and
 * resource-value totals. CalculateIncomeRCU sends each delivery price either straight onto a price
 * item's or add service's crediting unit, or into shared pools that are split by sharing factor
 * over the shipment's own units. CalculateCostRCU adds standard prices and commission costs onto
 * units. SummarizeIncomeAndCostFromRCU reads those unit fields and divides shared items between
 * shipments, so its totals reflect whatever the two calculators last left in the units. The rest
 * supplies lazily loaded selection lists, flags and colours derived from status, id cleanup after
 * a save, disposal, and the delete/new flow for the active crediting correction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Newtonsoft.Json;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.MessageBox;
using Cyritia.Main.GisProvider;
using Cyritia.Main.Model;
using static Cyritia.Main.Model.RefreshDataMessage;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.Price;
using Cyritia.Main.Order.ResourceCrediting;
using Cyritia.Main.Utility;
using Microsoft.Maui.Graphics;
using Color = Microsoft.Maui.Graphics.Color;
using Currency = Cyritia.Main.Common.CacheItems.SelectableItems.Currency;
using PriceServiceType = Cyritia.Main.Common.CacheItems.SelectableItems.PriceServiceType;
using Region = Cyritia.Main.Common.CacheItems.SelectableItems.Region;
using TaxRate = Cyritia.Main.Common.CacheItems.SelectableItems.TaxRate;
using Trail = Cyritia.Main.Common.CacheItems.SelectableItems.Trail;
using TripCostGroup = Cyritia.Main.Common.CacheItems.SelectableItems.TripCostGroup;

namespace Cyritia.Main.Order.Data
{
    /// <summary>
    ///     class for an shippment
    /// </summary>
    public partial class Shipment : OrderDataItem<Model.Order.Shipment>, IComparable, IComparable<Shipment>
    {
        /// <summary>
        /// One member of a shared split: its id, its sharing value and the amount it gets.
        /// </summary>
        private class WorkingSetMember
        {
            public int id;
            /// <summary>
            /// Weight for the proportional split; the split may overwrite it with 1 or 0.
            /// </summary>
            public decimal sharingValue;
            /// <summary>
            /// Result of the split; the split adds onto it rather than resetting it.
            /// </summary>
            public decimal sharedAmount;
        }

        /// <summary>
        /// Splits amountToShare over the members in proportion to sharingValue, first giving each
        /// member minimumSharedAmount when the total allows it. Example: amount 100, minimum 20,
        /// values 1 and 9: member one's proportional 10 is below 20, so its value drops to 0; both
        /// get 20, and the remaining 60 goes wholly to member two, ending at 20 and 80. An empty
        /// list does no division and changes nothing.
        /// </summary>
        private static void ShareAmountAmongWorkingSet(
            decimal amountToShare,
            decimal minimumSharedAmount,
            List<WorkingSetMember> workingSet)
        {
            decimal baseAmount;
            var numberOfItems = workingSet.Count;
            if (minimumSharedAmount > 0)
            {
                baseAmount = workingSet.Sum(x => x.sharingValue);
                // When the minimums alone would use up the amount (e.g. three members, minimum 50,
                // amount 120), the weights become equal and each member gets 40, below the
                // minimum, instead of the minimum.
                if (numberOfItems * minimumSharedAmount >= amountToShare)
                {
                    for (var i = 0; i < workingSet.Count; i++)
                    {
                        workingSet[i].sharingValue = 1;
                    }
                }
                else
                {
                    // A zero total weight would make the test below divide by zero; using the
                    // member count keeps the test defined.
                    if (baseAmount == 0)
                    {
                        baseAmount = numberOfItems;
                    }

                    for (var i = 0; i < workingSet.Count; i++)
                    {
                        var item = workingSet[i];
                        // Every member receives the minimum up front; members whose proportional
                        // share would not even reach it get weight 0, so they get nothing more
                        // from the remainder.
                        item.sharedAmount = minimumSharedAmount;
                        if (amountToShare * item.sharingValue / baseAmount < item.sharedAmount)
                        {
                            item.sharingValue = 0;
                        }
                    }
                    // The minimums are paid out of the amount, so only the rest is shared
                    // proportionally below.
                    var sum = workingSet.Sum(x => x.sharedAmount);
                    amountToShare -= sum;
                }
            }

            baseAmount = workingSet.Sum(x => x.sharingValue);
            // If no member has weight left, whether all were zeroed above or all were zero from
            // the start, the remainder is shared equally instead.
            if (baseAmount == 0)
            {
                baseAmount = numberOfItems;
                for (var i = 0; i < workingSet.Count; i++)
                {
                    workingSet[i].sharingValue = 1;
                }
            }

            for (var i = 0; i < workingSet.Count; i++)
            {
                // Shares are added onto sharedAmount, so the minimum set above, or any value the
                // member already held, stays under its proportional part.
                workingSet[i].sharedAmount += amountToShare * workingSet[i].sharingValue / baseAmount;
            }
        }

        /// <summary>
        /// Puts this shipment's income and resource value onto crediting units from the delivery's
        /// prices. Prices tied to a price item or add service go directly onto that unit. The rest
        /// land in a pool for this shipment alone (incomeForDelivery, costForDeliveryFinal) or in
        /// ex-work and ex-address pools shared by sharing factor, and these pools are finally
        /// written onto the shipment's own units of type 1.
        /// </summary>
        private void CalculateIncomeRCU()
        {
            decimal costForDeliveryFinal;
            decimal incomeForDelivery;
            decimal costForDeliveryExWork;
            decimal costForDeliveryExAddress;
            decimal incomeForDeliveryExWork;
            decimal incomeForDeliveryExAddress;
            int numberValidPrices;

            var pricefound = false;
            costForDeliveryExWork = costForDeliveryExAddress = costForDeliveryFinal = incomeForDelivery =
                                                                                              incomeForDeliveryExWork =
                                                                                                  incomeForDeliveryExAddress =
                                                                                                      0.0m;
            decimal totalCreditingUnits;

            numberValidPrices = 0;

            // The shared pools are divided by the sum of the sharing factors of all active
            // shipments plus those of addresses that carry their own active crediting units;
            // numberValidPrices ends up as the active shipment count.
            totalCreditingUnits = 0;
            foreach (var sh in Delivery.Shipments.ActiveItems)
            {
                totalCreditingUnits += sh.SHI_SharingFactor;
                numberValidPrices++;
            }

            foreach (var address in Delivery.Addresses.ActiveItems)
            {
                if (address.ResourceCreditingUnits.ActiveItems.Count > 0)
                {
                    totalCreditingUnits += address.ADR_SharingFactor ?? 0;
                }
            }

            // Forced to 1 so the division at the end never divides by zero.
            if (totalCreditingUnits == 0)
            {
                totalCreditingUnits = 1;
            }

            //Loop over priceobject
            if (Delivery.DEL_IncludeInStatistics ?? false || (Delivery.DEL_DIS_Id == DIS_DeliveryInvoiceStatus.DirectInvoice ||
                Delivery.DEL_DIS_Id == DIS_DeliveryInvoiceStatus.InvoicePreview) && (Delivery.DEL_IncludeInStatistics ?? true))
            {
                var prices = Delivery.DeliveryPrice.GetPrices();
                for (var i = 0; i < prices.Length; i++)
                {
                    var pri = prices[i];
                    // Reset for each price; set once a price has been credited somewhere or
                    // deliberately dropped, which keeps it out of the shared pools below.
                    pricefound = false;

                    // Don't count prices for commission price type
                    // don't project external credit price
                    if (pri.PRI_PPT_Id != PPT_PricePriceType.CommissionPrice &&
                        pri.PRI_DEX_Id == 0)
                    {
                        // Prices from corrections of the liability or add types, or from
                        // externally invoiced corrections, are skipped entirely and earn no income
                        // here.
                        if (pri.PRI_DCO_Id != 0)
                        {
                            var tmp = Delivery.DeliveryCorrections[pri.OFF_Id, pri.PRI_DCO_Id];
                            if (tmp != null && (tmp.DCO_CTY_Id == CTY_CorrectionType.SupplierLiability ||
                                                tmp.DCO_CTY_Id == CTY_CorrectionType.ClientLiability ||
                                                tmp.DCO_CTY_Id == CTY_CorrectionType.Add ||
                                                tmp.DCO_DIS_Id == DIS_DeliveryInvoiceStatus.ExternalInvoice ||
                                                tmp.DCO_DIS_Id == DIS_DeliveryInvoiceStatus.ExternalInvoicePreview))
                            {
                                continue;
                            }
                        }

                        // When the price item is missing, has NoResource or has no unit, control
                        // falls through to the address, add-service and pool handling below.
                        if (pri.PRI_PIT_Id != 0)
                        {
                            var pit = Delivery.PriceItems[Delivery.OFF_Id, pri.PRI_PIT_Id];

                            if (pit != null)
                            {
                                // When the delivery is not explicitly included in statistics, only
                                // price items that are directly invoiced or in invoice preview
                                // contribute.
                                if (!(Delivery.DEL_IncludeInStatistics ?? false))
                                {
                                    if (pit.PIT_DIS_Id != DIS_DeliveryInvoiceStatus.DirectInvoice &&
                                        pit.PIT_DIS_Id != DIS_DeliveryInvoiceStatus.InvoicePreview)
                                    {
                                        continue;
                                    }
                                    if (!(Delivery.DEL_IncludeInStatistics ?? true))
                                    {
                                        continue;
                                    }
                                }

                                // A price item with a resource-bearing crediting unit takes the
                                // price directly, and the price goes no further. Resource value is
                                // only credited for non-correction prices on items marked
                                // PIT_Credit. The unit's fields are added to rather than assigned,
                                // so they accumulate across calls until something resets them.
                                if (!pit.NoResource && pit.ResourceCreditingUnit != null)
                                {
                                    pit.ResourceCreditingUnit.RCU_Income += pri.PRI_Price_Standard;
                                    if (pri.PRI_DCO_Id == 0 && pit.PIT_Credit)
                                    {
                                        pit.ResourceCreditingUnit.RCU_ResourceValue += pri.PRI_ResourceValue_Standard;
                                    }
                                    continue;
                                }
                            }
                        }
                        else if (pri.PRI_Id == 0)
                        {
                            //manually inserted pricing
                            foreach (var item in Delivery.PriceItems.ActiveItems)
                            {
                                // Unsaved prices have no item id, so they are matched to a
                                // non-commission price item by comparing the item's tmpGuid with
                                // targetGUID.
                                if (item.tmpGuid.ToString() == pri.targetGUID && item.PIT_PIY_Id != PIY_PriceItemType.Commission)
                                {
                                    if (Delivery.DEL_IncludeInStatistics ?? false || (item.PIT_DIS_Id == DIS_DeliveryInvoiceStatus.DirectInvoice ||
                                    item.PIT_DIS_Id == DIS_DeliveryInvoiceStatus.InvoicePreview) &&
                                    (Delivery.DEL_IncludeInStatistics ?? true))
                                    {
                                        // A matching item that cannot take the price leaves
                                        // pricefound false, so the price falls through to the
                                        // pools; the first match always ends the search.
                                        if (item.NoResource || pricefound || item.ResourceCreditingUnit == null)
                                        {
                                            break;
                                        }

                                        item.ResourceCreditingUnit.RCU_Income += pri.PRI_Price_Standard;
                                        if (pri.PRI_DCO_Id == 0 && item.PIT_Credit)
                                        {
                                            item.ResourceCreditingUnit.RCU_ResourceValue +=
                                                pri.PRI_ResourceValue_Standard;
                                        }

                                        pricefound = true;
                                        break;
                                    }
                                    else
                                    {
                                        // A matching item outside statistics consumes the price
                                        // without crediting anything, so the price also stays out
                                        // of the pools.
                                        pricefound = true;
                                        break;
                                    }
                                }
                            }
                        }

                        if (!pricefound)
                        {
                            // Prices of an address that carries its own active crediting units are
                            // skipped here altogether.
                            if (pri.PRI_ADR_Id != 0)
                            {
                                var ad = Delivery.Addresses[pri.OFF_Id, pri.PRI_ADR_Id];
                                if (ad != null)
                                {
                                    if (ad.ResourceCreditingUnits.ActiveItems.Count > 0)
                                    {
                                        continue;
                                    }
                                }
                            }

                            if (pri.PRI_PAS_Id != 0)
                            {
                                var ads = Delivery.AddServices[pri.OFF_Id, pri.PRI_PAS_Id];
                                // An add-service price is credited to the service's first
                                // crediting unit only if the service belongs to this shipment.
                                // Either way pricefound is set, so add-service prices of other
                                // shipments never enter this shipment's pools.
                                if (ads != null && ads.PAS_SHI_Id == SHI_Id && ads.ResourceCreditingUnits.Count > 0)
                                {
                                    ads.ResourceCreditingUnits[0].RCU_Income += pri.PRI_Price_Standard;
                                    if (pri.PRI_DCO_Id == 0)
                                    {
                                        ads.ResourceCreditingUnits[0].RCU_ResourceValue += pri.PRI_ResourceValue_Standard;
                                    }
                                }

                                pricefound = true;
                            }
                            else if (pri.PRI_Id == 0)
                            {
                                // Same rule for unsaved add-service prices, matched by tmpGuid and
                                // by shipment reference instead of by ids.
                                foreach (var ads in Delivery.AddServices.ActiveItems)
                                {
                                    if (ads.tmpGuid.ToString() == pri.targetGUID)
                                    {
                                        if (ads.Shipment == this && ads.ResourceCreditingUnits.Count > 0)
                                        {
                                            ads.ResourceCreditingUnits[0].RCU_Income += pri.PRI_Price_Standard;
                                            if (pri.PRI_DCO_Id == 0)
                                            {
                                                ads.ResourceCreditingUnits[0].RCU_ResourceValue +=
                                                    pri.PRI_ResourceValue_Standard;
                                            }
                                        }

                                        pricefound = true;
                                        break;
                                    }
                                }
                            }

                            if (!pricefound)
                            {
                                // A price bound to a shipment counts in full for that shipment
                                // alone and is ignored by all others.
                                if (pri.PRI_SHI_Id != 0)
                                {
                                    if (pri.PRI_SHI_Id == SHI_Id)
                                    {
                                        incomeForDelivery += pri.PRI_Price_Standard;
                                        if (pri.PRI_DCO_Id == 0)
                                        {
                                            costForDeliveryFinal += pri.PRI_ResourceValue_Standard;
                                        }
                                    }
                                }
                                else if (!Delivery.DEL_ExternalCreditDone && pri.PRI_DEX_Id == 0)
                                {
                                    // Unbound prices are pooled for sharing, split by whether they
                                    // carry an address. Once the external credit is done these
                                    // pools are replaced below, so they are not filled here.
                                    if (pri.PRI_ADR_Id != 0)
                                    {
                                        incomeForDeliveryExAddress += pri.PRI_Price_Standard;
                                        if (pri.PRI_DCO_Id == 0)
                                        {
                                            costForDeliveryExAddress += pri.PRI_ResourceValue_Standard;
                                        }
                                    }
                                    else
                                    {
                                        incomeForDeliveryExWork += pri.PRI_Price_Standard;
                                        // The ex-work resource value is withheld only when a
                                        // matching price item exists and is not marked PIT_Credit;
                                        // a price with no matching item still counts.
                                        var item1 = Delivery.PriceItems
                                            .FirstOrDefault(x => x.tmpGuid.ToString() == pri.targetGUID ||
                                                                 (x.PIT_Id != 0 && x.PIT_Id == pri.PRI_PIT_Id));
                                        if (pri.PRI_DCO_Id == 0)
                                        {
                                            if (item1 == null || (item1.PIT_Credit))
                                            {
                                                costForDeliveryExWork += pri.PRI_ResourceValue_Standard;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // After external crediting, the calculated external price becomes both the shared
            // ex-work income and the shared ex-work resource value, and address-based sharing is
            // dropped.
            if (Delivery.DEL_ExternalCreditDone)
            {
                incomeForDeliveryExWork = Delivery.DEL_ExternalCreditCalculatedPrice ?? 0;
                costForDeliveryExWork = Delivery.DEL_ExternalCreditCalculatedPrice ?? 0;
                incomeForDeliveryExAddress = 0;
                costForDeliveryExAddress = 0;
            }

            foreach (var rcu in ResourceCreditingUnits.ActiveItems)
            {
                // Only units of type 1 get the pooled figures, and these are assigned, not added.
                // Example: direct income 50, ex-work 200, ex-address 100, SHI_SharingFactor 1 of a
                // total of 3, RCU_CreditPart 0.5: income = (50 + 300 × 1/3) × 0.5 = 75.
                if (rcu.RCU_RCT_Id == 1)
                {
                    if (totalCreditingUnits != 0)
                    {
                        rcu.RCU_Income = (incomeForDelivery + (incomeForDeliveryExWork + incomeForDeliveryExAddress) *
                                     (SHI_SharingFactor / totalCreditingUnits)) * rcu.RCU_CreditPart;
                        rcu.RCU_ResourceValue = (costForDeliveryFinal +
                                             (costForDeliveryExWork + costForDeliveryExAddress) *
                                             (SHI_SharingFactor / totalCreditingUnits)) * rcu.RCU_CreditPart;
                    }
                    else
                    {
                        // Splits the shared pools equally over the active shipments counted at the
                        // top instead of by sharing factor.
                        rcu.RCU_Income = (incomeForDelivery + (incomeForDeliveryExWork + incomeForDeliveryExAddress) /
                                          (decimal)numberValidPrices) * rcu.RCU_CreditPart;
                        rcu.RCU_ResourceValue = (costForDeliveryFinal + (costForDeliveryExWork +
                                                                     costForDeliveryExAddress) /
                                              (decimal)numberValidPrices) * rcu.RCU_CreditPart;
                    }
                    // Indirect income is taken from SHI_IndirectIncome in the same credit-part
                    // proportion.
                    rcu.RCU_IndirectIncome = SHI_IndirectIncome * rcu.RCU_CreditPart;
                }
            }
        }

        /// <summary>
        /// Adds costs onto crediting units for this shipment: standard prices for units with status
        /// 2, 3 or 7 on its add services and on itself, and commission costs for commission price
        /// items. Each loop iterates a ToArray snapshot of its collection.
        /// </summary>
        private void CalculateCostRCU()
        {
            foreach (
                var addService in
                    Delivery.AddServices.ActiveItems.ToArray())
            {
                // An add service belongs to this shipment either by object reference or by a
                // non-zero PAS_SHI_Id equal to SHI_Id.
                if (addService.Shipment != null && addService.Shipment == this ||
                    addService.PAS_SHI_Id != 0 && addService.PAS_SHI_Id == SHI_Id)
                {
                    if (addService.ResourceCreditingUnits != null)
                    {
                        foreach (var rcu in addService.ResourceCreditingUnits.ToArray())
                        {
                            if (rcu.RCU_RCS_Id == 2 ||
                                rcu.RCU_RCS_Id == 3 ||
                                rcu.RCU_RCS_Id == 7)
                            {
                                rcu.RCU_Cost += rcu.PRI_PriceStandard ?? 0;
                            }
                        }
                    }
                }
            }

            foreach (var priceItem in Delivery.PriceItems.ActiveItems.ToArray())
            {
                decimal sumPrice;
                sumPrice = 0;
                // Commission items are charged when their unit belongs to this shipment or is
                // attached to any add service or price item, whichever shipment those belong to.
                if (priceItem.PIT_PIY_Id == PIY_PriceItemType.Commission && priceItem.ResourceCreditingUnit != null)
                {
                    if (priceItem.ResourceCreditingUnit.Shipment == this ||
                        priceItem.ResourceCreditingUnit.AddService != null || priceItem.ResourceCreditingUnit.PriceItem != null)
                    {
                        // The price sum is preferred; only when it is exactly zero does the
                        // contractor's expected cost (or 0 when unset) stand in.
                        sumPrice = priceItem.Price.SumPrice(true);
                        if (sumPrice != 0)
                        {
                            priceItem.ResourceCreditingUnit.RCU_Cost += sumPrice;
                        }
                        else
                        {
                            priceItem.ResourceCreditingUnit.RCU_Cost +=
                                priceItem.PIT_ContractorExpectedCost ?? 0;
                        }

                        // Notifies bindings of the derived credit properties because RCU_Cost
                        // changed.
                        priceItem.ResourceCreditingUnit?.OnPropertyChanged("CreditAmount");
                        priceItem.ResourceCreditingUnit?.OnPropertyChanged("CreditAndCurrency");
                    }
                }
                else
                {
                    if (!priceItem.NoResource && priceItem.ResourceCreditingUnit != null)
                    {
                        if (priceItem.ResourceCreditingUnit.RCU_RCS_Id == 2 ||
                            priceItem.ResourceCreditingUnit.RCU_RCS_Id == 3 ||
                            priceItem.ResourceCreditingUnit.RCU_RCS_Id == 7)
                        {
                            // Non-commission units with status 2, 3 or 7 get their cost assigned
                            // from the standard price, replacing any earlier value, whereas the
                            // other loops add.
                            priceItem.ResourceCreditingUnit.RCU_Cost = priceItem.ResourceCreditingUnit.PRI_PriceStandard ?? 0;
                        }
                    }
                }
            }

            // Iterates all of the shipment's units, not only active ones, unlike the income and
            // summary passes. Units of type 3 then have their resource value recomputed from their
            // correction.
            foreach (var rcu in ResourceCreditingUnits.ToArray())
            {
                if (rcu.RCU_RCS_Id == 2 ||
                    rcu.RCU_RCS_Id == 3 ||
                    rcu.RCU_RCS_Id == 7)
                {
                    rcu.RCU_Cost += rcu.PRI_PriceStandard ?? 0;
                    if (rcu.RCU_RCT_Id == 3)
                        EvaluateCorrectionResourceValue(rcu);
                }
            }
        }
        /// <summary>
        /// In case of a manually value resource or a correction given by percentage, the resource value should be updated.
        /// </summary>
        /// <param name="rcu">RCU</param>
        
        private static void EvaluateCorrectionResourceValue(ResourceCreditingUnit rcu)
        {
            // Nothing to do for units without a correction crediting unit.
            var ccu = rcu.CorrectionCreditingUnit;
            if (ccu == null)
                return;

            var correction = ccu.Correction;
            // A manual price on the crediting unit or on its correction makes the unit's resource
            // price the source: the value becomes the sum of its standard resource values, and the
            // fuel and currency extras are cleared.
            if (ccu.CCU_ManualPrice != null || correction != null && correction.DCO_ManualPrice != null)
            {
                rcu.RCU_ResourceValue = rcu.ResourcePrice.GetPrices().Sum(pri => pri.PRI_ResourceValue_Standard);
                rcu.RCU_ResourceValueFuelExtra = 0;
                rcu.RCU_ResourceValueCurrencyExtra = 0;
            }
            else if (correction != null && ccu.OriginalCreditingUnit != null)
            {
                // Otherwise the unit mirrors the original unit scaled by the negated price factor;
                // e.g. an original value of 200 with DCO_PriceFactor 0.1 gives -20, and the fuel
                // and currency extras follow the same factor. With no correction or no original
                // unit, the values stay as they are.
                decimal inverseFactor = -correction.DCO_PriceFactor;
                rcu.RCU_ResourceValue = ccu.OriginalCreditingUnit.RCU_ResourceValue * inverseFactor;
                rcu.RCU_ResourceValueFuelExtra = ccu.OriginalCreditingUnit.RCU_ResourceValueFuelExtra * inverseFactor;
                rcu.RCU_ResourceValueCurrencyExtra = ccu.OriginalCreditingUnit.RCU_ResourceValueCurrencyExtra * inverseFactor;
            }
        }

        /// <summary>
        /// Returns the fraction of a manually costed price item's cost that this shipment carries.
        /// If the item's resource is this shipment's resource, the cost is shared only among active
        /// shipments with that resource, giving 1 when this is the only one. Otherwise the fraction
        /// is 1 for a single-shipment delivery and a proportional share over all active shipments.
        /// </summary>
        private decimal BalanceSharingFactors(PriceItem pit)
        {
            // Lazily evaluated query: Count() and the later sum each enumerate GetActiveShipments
            // again.
            var resourceContainingShipments = Delivery.GetActiveShipments().Where(x => x.Resource == Resource);
            
            if (pit.Resource != null && pit.Resource == Resource)
            {
                if (resourceContainingShipments.Count() > 1)
                {
                    return GetProportionateSharingFactor(resourceContainingShipments);
                }
                return 1;
            }

            if (Delivery.ShipmentCount == 1)
            {
                return 1;
            }

            return GetProportionateSharingFactor(Delivery.GetActiveShipments()); // not resource bound - all shipments count
        }

        private decimal GetProportionateSharingFactor(IEnumerable<Shipment> shipments)
        {
            decimal totalSharingFactor = 0;
            foreach (var sh in shipments)
            {
                totalSharingFactor += sh.SHI_SharingFactor;
            }

            decimal proportionateSharingFactor = 1m / shipments.Count();
            if (totalSharingFactor != 0)
            {
                proportionateSharingFactor = SHI_SharingFactor / totalSharingFactor;
            }
            // Example: factors 1, 2 and 1 with this shipment at 2 give 0.5; all factors zero over
            // three shipments fall back to 1/3, rounded to 0.333333. An empty sequence makes 1m /
            // Count() throw DivideByZeroException before the zero check.
            return Math.Round(proportionateSharingFactor, 6);
        }

        /// <summary>
        /// Rolls the crediting units into this shipment's totals, separating direct figures (units
        /// on this shipment's own resource) from internal indirect ones (units on other resources).
        /// The sources are the shipment's active units, the units of its add services, and the
        /// units of manually costed price items shared between shipments; every total is rounded to
        /// six decimals.
        /// </summary>
        private void SummarizeIncomeAndCostFromRCU()
        {
            decimal incomeFinal;
            decimal incomeIndirectFinal;
            decimal resourceValueFinal;
            decimal resourceValueIndirectFinal;
            decimal costFinal;
            decimal costFuelExtraFinal;
            decimal costExtrasFinal;
            decimal costExtrasFuelExtraFinal;
            decimal costIndirectFinal;

            costFuelExtraFinal =
                costFinal =
                    costIndirectFinal =
                        resourceValueFinal =
                            resourceValueIndirectFinal =
                                incomeFinal =
                                    incomeIndirectFinal = costExtrasFinal = costExtrasFuelExtraFinal = 0;

            // Number of active shipments, used to split indirect price-item income and resource
            // value equally.
            var sharingMemberCount = Delivery.Shipments.ActiveItems.Count;

            Type resType = Resource?.GetType();

            foreach (var rcu in ResourceCreditingUnits.ActiveItems)
            {
                // A unit counts as direct only when both resource id and runtime type match, so
                // two resources of different kinds sharing an id stay apart. With no resource on
                // either side, both checks compare null and the unit counts as direct. Fuel extra
                // is only gathered for direct units.
                if (rcu.Resource?.Id == Resource?.Id)
                {
                    if (rcu.Resource?.GetType() == resType)
                    {
                        incomeFinal += rcu.RCU_Income;
                        resourceValueFinal += rcu.RCU_ResourceValue;
                        costFinal += rcu.RCU_Cost;
                        costFuelExtraFinal += rcu.RCU_CostFuelExtra;
                        continue;
                    }
                }

                incomeIndirectFinal += rcu.RCU_Income;
                resourceValueIndirectFinal += rcu.RCU_ResourceValue;
                costIndirectFinal += rcu.RCU_Cost;
            }

            foreach (var addService in Delivery.AddServices.ActiveItems)
            {
                if (addService.Shipment != null && addService.Shipment == this ||
                    addService.PAS_SHI_Id != 0 && addService.PAS_SHI_Id == SHI_Id)
                {
                    if (addService.ResourceCreditingUnits != null)
                    {
                        foreach (var rcu in addService.ResourceCreditingUnits)
                        {
                            // Add-service units compare resources with == rather than by id and
                            // type, and direct ones also feed CostExtras and CostExtrasFuelExtra.
                            if (Resource == rcu.Resource)
                            {
                                incomeFinal += rcu.RCU_Income;
                                resourceValueFinal += rcu.RCU_ResourceValue;
                                costFinal += rcu.RCU_Cost;
                                costFuelExtraFinal += rcu.RCU_CostFuelExtra;

                                costExtrasFinal += rcu.RCU_Cost;
                                costExtrasFuelExtraFinal += rcu.RCU_CostFuelExtra;
                            }
                            else
                            {
                                incomeIndirectFinal += rcu.RCU_Income;
                                resourceValueIndirectFinal += rcu.RCU_ResourceValue;
                                costIndirectFinal += rcu.RCU_Cost;
                            }
                        }
                    }
                }
            }

            foreach (var pit in Delivery.PriceItems.ActiveItems)
            {
                // Only price items whose cost was entered manually are shared here, and only
                // commission items or items with a resource.
                if (pit.AutomaticCost == false && pit.ResourceCreditingUnit != null)
                {
                    if (pit.PIT_PIY_Id == PIY_PriceItemType.Commission || pit.NoResource == false)
                    {
                        var rcu = pit.ResourceCreditingUnit;
                        // Shipments carrying the unit's resource divide the item between them; a
                        // commission unit without a resource is treated as carried by none.
                        int costingShipments =
                            Delivery.Shipments.ActiveItems.Count(
                                s => s.Resource == rcu.Resource);

                        if (pit.PIT_PIY_Id == PIY_PriceItemType.Commission && !rcu.HasResource)
                        {
                            costingShipments = 0;
                        }

                        // Direct share: income, resource value and fuel extras are split equally
                        // over the carrying shipments, while cost follows BalanceSharingFactors.
                        // Example: income 300 and cost 90 over two carrying shipments with factors
                        // 1 and 2, this one at 2: income += 150, cost += 90 × 0.666667 = 60.00003.
                        if (Resource == rcu.Resource && costingShipments != 0)
                        {
                            incomeFinal += decimal.Divide(rcu.RCU_Income, costingShipments);
                            resourceValueFinal += decimal.Divide(rcu.RCU_ResourceValue, costingShipments);
                            costFinal += rcu.RCU_Cost * BalanceSharingFactors(pit);
                            costFuelExtraFinal += decimal.Divide(rcu.RCU_CostFuelExtra, costingShipments);

                            costExtrasFinal += decimal.Divide(rcu.RCU_Cost, costingShipments);
                            costExtrasFuelExtraFinal += decimal.Divide(rcu.RCU_CostFuelExtra, costingShipments);
                        }
                        else if (costingShipments == 0)
                        {
                            // Items carried by no shipment go into every shipment's indirect
                            // totals; items carried only by other shipments add nothing here.
                            incomeIndirectFinal += decimal.Divide(rcu.RCU_Income, sharingMemberCount);
                            resourceValueIndirectFinal += decimal.Divide(rcu.RCU_ResourceValue, sharingMemberCount);
                            costIndirectFinal += rcu.RCU_Cost * BalanceSharingFactors(pit);
                        }
                    }
                }
            }

            // Six-decimal rounding is applied once, after all sources are summed.
            SHI_Income = Math.Round(incomeFinal, 6);
            SHI_InternalIndirectIncome = Math.Round(incomeIndirectFinal, 6);
            SHI_Cost = Math.Round(costFinal, 6);
            CostFuelExtra = Math.Round(costFuelExtraFinal, 6);
            CostExtras = Math.Round(costExtrasFinal, 6);
            CostExtrasFuelExtra = Math.Round(costExtrasFuelExtraFinal, 6);
            SHI_InternalIndirectCost = Math.Round(costIndirectFinal, 6);
            SHI_ResourceValue = Math.Round(resourceValueFinal, 6);
            SHI_InternalIndirectResourceValue = Math.Round(resourceValueIndirectFinal, 6);
        }
        
        /// <summary>
        /// Created and loaded on first access for the current OFF_Id, then kept, so later OFF_Id
        /// changes do not reload it; Dispose releases its events.
        /// </summary>
        public Cyritia.Main.Common.CacheItems.ImplementationV2.ListCollectionViewEx<Currency> Currencies
        {
            get
            {
                if (_currencies == null)
                {
                    _currencies = _implementationV2FilteredListFactory.Create<Currency, Model.Cache.Currency>();
                    _cache.Currencies.LoadSelectableItems(OFF_Id, SelectableItem.Types.OrderSummary, _currencies);
                }
                return _currencies.View;
            }
        }

        /// <summary>
        /// Same lazy pattern as Currencies, loading order-summary items.
        /// </summary>
        public Cyritia.Main.Common.CacheItems.ImplementationV2.ListCollectionViewEx<Trail> Trails
        {
            get
            {
                if (_trails == null)
                {
                    _trails = _implementationV2FilteredListFactory.Create<Trail, Model.Cache.Trail>();
                    _cache.Trails.LoadSelectableItems(OFF_Id, SelectableItem.Types.OrderSummary, _trails);
                }
                return _trails.View;
            }
        }

        /// <summary>
        /// Same lazy pattern as Currencies, loading order-summary items.
        /// </summary>
        public Cyritia.Main.Common.CacheItems.ImplementationV2.ListCollectionViewEx<TaxRate> TaxRates
        {
            get
            {
                if (_taxRates == null)
                {
                    _taxRates = _implementationV2FilteredListFactory.Create<TaxRate, Model.Cache.TaxRate>();
                    _cache.TaxRates.LoadSelectableItems(OFF_Id, SelectableItem.Types.OrderSummary, _taxRates);
                }
                return _taxRates.View;
            }
        }

        /// <summary>
        /// Same lazy pattern as Currencies, loading order-summary items.
        /// </summary>
        public Cyritia.Main.Common.CacheItems.ImplementationV2.ListCollectionViewEx<PriceServiceType> ServiceTypes
        {
            get
            {
                if (_serviceTypes == null)
                {
                    _serviceTypes = _implementationV2FilteredListFactory.Create<PriceServiceType, Model.Cache.PriceServiceType>();
                    _cache.ServiceTypes.LoadSelectableItems(OFF_Id, SelectableItem.Types.OrderSummary, _serviceTypes);
                }
                return _serviceTypes.View;
            }
        }

        /// <summary>
        /// Loads list-cell selectable items rather than order-summary ones.
        /// </summary>
        public Cyritia.Main.Common.CacheItems.ImplementationV2.ListCollectionViewEx<Region> Regions
        {
            get
            {
                if (_regions == null)
                {
                    _regions = _implementationV2FilteredListFactory.Create<Region, Model.Cache.Region>();
                    _cache.Regions.LoadSelectableItems(OFF_Id, SelectableItem.Types.ListCell, _regions);
                }
                return _regions.View;
            }
        }

        /// <summary>
        /// Built by the older Implementation factory, which takes OFF_Id and the data type at
        /// creation, and loads list-cell items.
        /// </summary>
        public Cyritia.Main.Common.CacheItems.Implementation.ListCollectionViewEx<TripCostGroup> TripCostGroups
        {
            get
            {
                if (_tripCostGroups == null)
                {
                    _tripCostGroups = _implementationFilteredListFactory.Create<TripCostGroup>(OFF_Id, DataTypes.TripCostGroup_Cache);
                    _cache.TripCostGroups.LoadSelectableItems(OFF_Id, SelectableItem.Types.ListCell, _tripCostGroups);
                }
                return _tripCostGroups.View;
            }
        }
        /// <summary>
        /// Only CreditedClosed and any status not listed block deletion; CreditedOpen still allows
        /// it.
        /// </summary>
        public bool DeletePossible
        {
            get
            {
                switch (ProgressStatus)
                {
                    case ProgressStatuses.Assigned:
                        return true;
                    case ProgressStatuses.CreditedClosed:
                        return false;
                    case ProgressStatuses.CreditedOpen:
                        return true;
                    case ProgressStatuses.Free:
                        return true;
                    case ProgressStatuses.WorkStarted:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Statuses not listed fall back to white, the same as Free.
        /// </summary>
        public Color ShipmentSummaryBackgroundColor
        {
            get
            {
                switch (ProgressStatus)
                {
                    case ProgressStatuses.CreditedClosed:
                        return Colors.Red;
                    case ProgressStatuses.CreditedOpen:
                        return Colors.Orange;
                    case ProgressStatuses.WorkStarted:
                        return Colors.Yellow;
                    case ProgressStatuses.Assigned:
                        return Colors.LightYellow;
                    case ProgressStatuses.Free:
                        return Colors.White;
                    default:
                        return Colors.White;
                }
            }
        }
        
        /// <summary>
        /// True only for direct-invoice deliveries; invoice preview does not count.
        /// </summary>
        public bool IsToBeInvoiced => Delivery.DEL_DIS_Id == DIS_DeliveryInvoiceStatus.DirectInvoice ? true : false;
        /// <summary>
        /// Any status other than Assigned, WorkStarted or Free, including statuses not named here,
        /// counts as credited.
        /// </summary>
        public bool IsCredited
        {
            get
            {
                switch (ProgressStatus)
                {
                    case ProgressStatuses.Assigned:
                    case ProgressStatuses.WorkStarted:
                    case ProgressStatuses.Free:
                        return false;
                    default:
                        return true;
                }
            }
        }

        /// <summary>
        /// True for every status except CreditedClosed, including shipments that are not credited
        /// at all.
        /// </summary>
        public bool IsCreditOpen => ProgressStatus != ProgressStatuses.CreditedClosed;

        public override bool IsActive => SHI_Trashed == false;

        /// <summary>
        /// After the base handling, a rolled-back save of a record with no database id clears the
        /// delivery and from/to address links; extra resources always get the same call with the
        /// same flag.
        /// </summary>
        public override void HandleIdAfterSave(bool rollback)
        {
            base.HandleIdAfterSave(rollback);
            if (rollback && XXX_Id_Database == 0)
            {
                SHI_DEL_Id = 0;
                SHI_ADR_Id_From = 0;
                SHI_ADR_Id_To = 0;
            }

            foreach (var extraResource in _extraResources)
            {
                extraResource.HandleIdAfterSave(rollback);
            }
        }

        /// <summary>
        /// The lazy lists may never have been built, hence the null-conditional calls; the
        /// crediting-unit and extra-resource collections are emptied and detached before the base
        /// disposal.
        /// </summary>
        public override void Dispose()
        {
            _regions?.ClearEvents();
            _serviceTypes?.ClearEvents();
            _tripCostGroups?.ClearEvents();
            _taxRates?.ClearEvents();
            _currencies?.ClearEvents();
            _trails?.ClearEvents();
            _resourceCreditingUnits.Clear();
            _resourceCreditingUnits.ClearEvents();
            _extraResources.Clear();
            _extraResources.ClearEvents();
            base.Dispose();
        }

        /// <summary>
        /// Deletes the active saved crediting correction after a yes/no confirmation. A failed
        /// delete shows a message and returns with local state untouched. On success its give and
        /// take units are removed, a fresh correction becomes active, and the delivery's price and
        /// crediting units are recalculated after the removal.
        /// </summary>
        [MethodAccess(ACL_AccessLevel.Modifying_Access)]
        public void DeleteCreditingCorrection()
        {
            var cc = ActiveCreditingCorrection;
            // Unsaved corrections (CCO_Id 0) have nothing stored to delete.
            if (cc == null || cc.CCO_Id == 0)
                return;

            if (_globalData.MessageBox.Show(TerminologyProvider.GetTerminology("CCO_TXT_QueryDelete"),
                                       TerminologyProvider.GetTerminology("CCO_CAP_QueryDelete"),
                                       MyMessageBoxButton.YesNo,
                                       MyMessageBoxImage.Question) != MyMessageBoxResult.Yes)
                return;

            if (!_creditingCorrectionDataSource.Delete(cc.OFF_Id, cc.CCO_Id))
            {
                _globalData.MessageBox.Show(TerminologyProvider.GetTerminology("CCO_TXT_DeleteNotPossible"),
                           TerminologyProvider.GetTerminology("CCO_CAP_DeleteNotPossible"),
                           MyMessageBoxButton.OK,
                           MyMessageBoxImage.Information);
                return;
            }

            // Each unit is deleted only if this shipment's collection still holds it.
            if (ResourceCreditingUnits.Contains(cc.RCU_Give))
                ResourceCreditingUnits.Delete(cc.RCU_Give);
            if (ResourceCreditingUnits.Contains(cc.RCU_Take))
                ResourceCreditingUnits.Delete(cc.RCU_Take);
            
            CreditingCorrections.Remove(cc);
            NewCreditingCorrection();
            

            Delivery.CalculatePrice(_globalData.USR_Id);
            Delivery.UpdateResourceCreditingUnits();
        }
        
        /// <summary>
        /// Requires a saved active correction that is also not Locked.
        /// </summary>
        public bool CanDeleteCreditingCorrection => ActiveCreditingCorrection != null
                                                        && ActiveCreditingCorrection.CCO_Id != 0
                                                        && !ActiveCreditingCorrection.Locked;
        /// <summary>
        /// Clears the active correction before creating a new one for this shipment through the
        /// factory, then stamps it with OFF_Id and the current user's id.
        /// </summary>
        public void NewCreditingCorrection()
        {
            ActiveCreditingCorrection = null;
            ActiveCreditingCorrection = _creditingCorrectionFactory.Create(this, null);
            ActiveCreditingCorrection.OFF_Id = OFF_Id;
            ActiveCreditingCorrection.CCO_USR_Id = _globalData.USR_Id;
            
        }

        public static bool CanNewCreditingCorrection => true;
        
    }
}
