using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.Price.PriceContainers;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Server.Interfaces.Prices;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Price
{
    /// <summary>
    /// State kept between calls is _priceObjects and USR_Id. The list is emptied only by
    /// ClearPrices and by the attempt loops in CalculateDeliveryPrice, and
    /// SetPriceObjectsForTesting replaces it; so a run that starts without clearing adds to rows
    /// left by the previous one.
    /// </summary>
    public class CustomerPrice
    {
        public enum PriceCalculations
        {
            /// <summary>
            /// Calculate price including price items with automatic pricing. 
            /// If the Delivery's explicit PriceCollection (DEL_PCO_Id) is set, only a price calculation with that PriceCollection will be attempted.
            /// If not, each price collection that may be relevant is attempted in descending priority order.
            /// </summary>
            Automatic,
        }

        /// <summary>
        /// The PricePriceType factories in this group each give a fresh calculator per call.
        /// Delivery, price item, add service, expense, direct expense and correction pricing all
        /// call Create again rather than keeping an instance.
        /// </summary>
        protected readonly PricePriceType.IDirectExpenseFactory _pricePriceTypeDirectExpenseFactory;
        
        /// <summary>
        /// Creates blank PriceObject rows, used for shipment manual prices and for the extra rows
        /// added by AddDiscountPriceObject.
        /// </summary>
        protected readonly IPriceObjectFactory _pricePriceObjectFactory;
        
        protected readonly PricePriceType.IDeliveryCorrectionFactory _pricePriceTypeDeliveryCorrectionFactory;
        
        protected readonly PricePriceType.IExpenseFactory _pricePriceTypeExpenseFactory;
        
        protected readonly PricePriceType.IAddServiceFactory _pricePriceTypeAddServiceFactory;
        
        protected readonly PricePriceType.IPriceItemFactory _pricePriceTypePriceItemFactory;
        
        /// <summary>
        /// Creates new PriceItem instances through Create(del, null, null), both for auto-created
        /// price items and for delivery option items.
        /// </summary>
        protected readonly Data.IPriceItemFactory _dataPriceItemFactory;
        
        protected readonly PricePriceType.IDeliveryFactory _pricePriceTypeDeliveryFactory;
        
        /// <summary>
        /// A helper is created from this on every ApplyTax call, and nothing from it is kept
        /// between calls.
        /// </summary>
        protected readonly ICustomerPriceHelperFactory _customerPriceHelperFactory;
        
        /// <summary>
        /// Used only by the constructor to build _priceUtil.
        /// </summary>
        protected readonly IPriceUtilFactory _priceUtilFactory;

        protected readonly ICyritiaLogger _cyritiaLogger;

        /// <summary>
        /// Turns fuel and currency extra rate dictionaries into extra PriceObject rows, built from
        /// a list of rows handed in by the caller.
        /// </summary>
        protected readonly IPriceUtilHelper _priceUtilHelper;

        /// <summary>
        /// Supplies the candidate price collections looped over when the delivery has no explicit
        /// DEL_PCO_Id.
        /// </summary>
        protected readonly IPriceListHelperTools _priceListHelperTools;

        /// <summary>
        /// Lookup source for offices, customers, price lists, tax rates, price collections and
        /// their calculations, discounts and price list service types. Most lookups are keyed by
        /// office id plus a second id.
        /// </summary>
        protected readonly ICache _cache;

        protected readonly IOrderDataStructure _orderDataStructureDataSource;

        /// <summary>
        /// Reads the delivery option price dataset, and the missed factor for a collection or a
        /// price list service type.
        /// </summary>
        protected readonly IPrice _priceDataSource;

        /// <summary>
        /// Single PriceUtil built at construction. It checks collection conditions, returns fuel
        /// and currency extra rates, and tests zones, tariffs and pricing distance for discount
        /// conditions.
        /// </summary>
        private readonly PriceUtil _priceUtil;

        /// <summary>
        /// Stamped on rows as PRI_USR_Id. CompletePriceObject fills it only where a row has 0,
        /// while add service and correction rows always get it, and their calculators receive it
        /// too. Expense and direct expense rows take their user from the expense instead. It stays
        /// 0 unless set through the property or through the second constructor.
        /// </summary>
        private int _USR_Id;
        /// <summary>
        /// Used for adding PriceObjects.
        /// </summary>
        public int USR_Id { get { return _USR_Id; } set { _USR_Id = value; } }

        /// <summary>
        /// Accumulated result of every calculation on this instance. Most methods append to it;
        /// discounts, off-time, tax splitting and the missed factor also change or extend rows
        /// already in it. The order in which rows are added therefore decides what later steps see.
        /// </summary>
        private List<PriceObject> _priceObjects = new List<PriceObject>();

        public CustomerPrice(
            PricePriceType.IDirectExpenseFactory pricePriceTypeDirectExpenseFactory,
            IPriceObjectFactory pricePriceObjectFactory,
            PricePriceType.IDeliveryCorrectionFactory pricePriceTypeDeliveryCorrectionFactory,
            PricePriceType.IExpenseFactory pricePriceTypeExpenseFactory,
            PricePriceType.IAddServiceFactory pricePriceTypeAddServiceFactory,
            PricePriceType.IPriceItemFactory pricePriceTypePriceItemFactory,
            Data.IPriceItemFactory dataPriceItemFactory,
            PricePriceType.IDeliveryFactory pricePriceTypeDeliveryFactory,
            ICustomerPriceHelperFactory customerPriceHelperFactory,
            IPriceUtilFactory priceUtilFactory,
            IPrice priceDataSource,
            IOrderDataStructure orderDataStructureDataSource,
            ICyritiaLogger cyritiaLogger,
            IPriceUtilHelper priceUtilHelper,
            IPriceListHelperTools priceListHelperTools,
            ICache cache)
        {
            _pricePriceTypeDirectExpenseFactory = pricePriceTypeDirectExpenseFactory;
            _pricePriceObjectFactory = pricePriceObjectFactory;
            _pricePriceTypeDeliveryCorrectionFactory = pricePriceTypeDeliveryCorrectionFactory;
            _pricePriceTypeExpenseFactory = pricePriceTypeExpenseFactory;
            _pricePriceTypeAddServiceFactory = pricePriceTypeAddServiceFactory;
            _pricePriceTypePriceItemFactory = pricePriceTypePriceItemFactory;
            _dataPriceItemFactory = dataPriceItemFactory;
            _pricePriceTypeDeliveryFactory = pricePriceTypeDeliveryFactory;
            _customerPriceHelperFactory = customerPriceHelperFactory;
            _priceUtilFactory = priceUtilFactory;
            _priceDataSource = priceDataSource;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cyritiaLogger = cyritiaLogger;
            _priceUtilHelper = priceUtilHelper;
            _priceListHelperTools = priceListHelperTools;
            _cache = cache;

            // Built once here; the chained constructor reaches this line too, so both constructors
            // share the same PriceUtil setup.
            _priceUtil = _priceUtilFactory.Create();
        }

        /// <summary>
        /// The first constructor runs first through the chained call, so _priceUtil is created
        /// there; this overload also takes the user id stamped on rows.
        /// </summary>
        public CustomerPrice(
            PricePriceType.IDirectExpenseFactory pricePriceTypeDirectExpenseFactory,
            IPriceObjectFactory pricePriceObjectFactory,
            PricePriceType.IDeliveryCorrectionFactory pricePriceTypeDeliveryCorrectionFactory,
            PricePriceType.IExpenseFactory pricePriceTypeExpenseFactory,
            PricePriceType.IAddServiceFactory pricePriceTypeAddServiceFactory,
            PricePriceType.IPriceItemFactory pricePriceTypePriceItemFactory,
            Data.IPriceItemFactory dataPriceItemFactory,
            PricePriceType.IDeliveryFactory pricePriceTypeDeliveryFactory,
            ICustomerPriceHelperFactory customerPriceHelperFactory,
            IPriceUtilFactory priceUtilFactory,
            IPrice priceDataSource,
            IOrderDataStructure orderDataStructureDataSource,
            ICyritiaLogger cyritiaLogger,
            IPriceUtilHelper priceUtilHelper,
            IPriceListHelperTools priceListHelperTools,
            ICache cache,
            int USR_Id
            ) : this(
               pricePriceTypeDirectExpenseFactory,
               pricePriceObjectFactory,
               pricePriceTypeDeliveryCorrectionFactory,
               pricePriceTypeExpenseFactory,
               pricePriceTypeAddServiceFactory,
               pricePriceTypePriceItemFactory,
               dataPriceItemFactory,
               pricePriceTypeDeliveryFactory,
               customerPriceHelperFactory,
               priceUtilFactory,
               priceDataSource,
               orderDataStructureDataSource,
               cyritiaLogger,
               priceUtilHelper,
               priceListHelperTools,
               cache
               )
        {
            _pricePriceTypeDirectExpenseFactory = pricePriceTypeDirectExpenseFactory;
            _pricePriceObjectFactory = pricePriceObjectFactory;
            _pricePriceTypeDeliveryCorrectionFactory = pricePriceTypeDeliveryCorrectionFactory;
            _pricePriceTypeExpenseFactory = pricePriceTypeExpenseFactory;
            _pricePriceTypeAddServiceFactory = pricePriceTypeAddServiceFactory;
            _pricePriceTypePriceItemFactory = pricePriceTypePriceItemFactory;
            _dataPriceItemFactory = dataPriceItemFactory;
            _pricePriceTypeDeliveryFactory = pricePriceTypeDeliveryFactory;
            _customerPriceHelperFactory = customerPriceHelperFactory;
            _priceUtilFactory = priceUtilFactory;
            _priceDataSource = priceDataSource;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cyritiaLogger = cyritiaLogger;
            _priceUtilHelper = priceUtilHelper;
            _priceListHelperTools = priceListHelperTools;
            _cache = cache;

            // The only extra state this overload sets. With the other constructor, USR_Id stays 0
            // until it is assigned through the property.
            _USR_Id = USR_Id;
        }

        public PriceObject[] GetPrices()
        {
            // ToArray gives a new array on each call, but the PriceObject instances in it are the
            // ones this calculator holds. Later discount or tax steps on this instance therefore
            // change rows a caller already has.
            return _priceObjects.ToArray();
        }

        internal void SetPriceObjectsForTesting(List<PriceObject> priceobjects)
        {
            // Replaces the list itself, not its contents, so later calculations append to and
            // change the caller's list directly.
            _priceObjects = priceobjects;
        }

        /// <summary>
        /// Remove calculated prices.
        /// </summary>
        public void ClearPrices()
        {
            // Clears in place. Arrays from earlier GetPrices calls keep their rows, but a list
            // handed to SetPriceObjectsForTesting is emptied as well.
            _priceObjects.Clear();
        }

        private void ApplyTax(Delivery del)
        {
            // The helper receives a snapshot array of the rows, so rows added after this call get
            // no tax from it.
            var cph = _customerPriceHelperFactory.Create();
            cph.ApplyTax(del, _priceObjects.ToArray());
        }

        /// <summary>
        /// Complete all priceobjects (currencies, taxes etc)
        /// </summary>
        /// <param name="del">the delivery</param>
        /// <returns>false if anything is wrong</returns>
        public bool CompleteAllPriceObjects(Delivery del)
        {
            // Tax goes onto all rows first. Each row then has its blank ids, currencies and
            // currency date filled, and only after that its price-list tax data and its
            // non-price-list currencies.
            ApplyTax(del);
            foreach (var pri in _priceObjects)
            {
                CompletePriceObject(pri, del);
                // The first failing row ends the loop with false, which leaves later rows
                // uncompleted and skips the tax split.
                if (!pri.FillPricelistTaxData(del.DEL_CUS_Id))
                {
                    return false;
                }
                if (!pri.FillNonPriceListCurrencies(del.DEL_CUS_Id))
                {
                    return false;
                }
            }
            // Splitting runs last, so the copies it appends are made from completed rows; it
            // happens only when the delivery asks for split tax.
            if(del.DEL_SplitTax)
            {
                SplitTaxes(del);
            }
            return true;
        }

        private void SplitTaxes(Delivery del)
        {
            // The unit built here ties every split copy to the delivery alone; the overloads below
            // also carry the add service, expense or correction id.
            var rpu = new ReferencePricingUnit(RPT_ReferencePricingUnitType.PriceOrigin_Order)
            {
                OFF_Id = del.OFF_Id,
                RPU_DEL_Id = del.DEL_Id
            };
            SplitTaxes(rpu, _priceObjects);
        }

        /// <summary>
        /// Used on an add service's own rows before they are appended to _priceObjects, so the
        /// copies end up both in the shared list and in the add service's price container.
        /// </summary>
        private static void SplitTaxes(AddService pas, List<PriceObject> prices)
        {
            var rpu = new ReferencePricingUnit(RPT_ReferencePricingUnitType.PriceOrigin_Order)
            {
                OFF_Id = pas.OFF_Id,
                RPU_DEL_Id = pas.PAS_DEL_Id,
                RPU_PAS_Id = pas.PAS_Id
            };
            SplitTaxes(rpu, prices);
        }

        /// <summary>
        /// Splits an expense's own rows before they join _priceObjects; the unit carries the
        /// expense id.
        /// </summary>
        private static void SplitTaxes(Expense pex, List<PriceObject> prices)
        {
            var rpu = new ReferencePricingUnit(RPT_ReferencePricingUnitType.PriceOrigin_Order)
            {
                OFF_Id = pex.OFF_Id,
                RPU_DEL_Id = pex.PEX_DEL_Id,
                RPU_PEX_Id = pex.PEX_Id
            };
            SplitTaxes(rpu, prices);
        }

        /// <summary>
        /// Splits a correction's own rows before they join _priceObjects; the unit carries the
        /// correction id.
        /// </summary>
        private static void SplitTaxes(DeliveryCorrection dco, List<PriceObject> prices)
        {
            var rpu = new ReferencePricingUnit(RPT_ReferencePricingUnitType.PriceOrigin_Order)
            {
                OFF_Id = dco.OFF_Id,
                RPU_DEL_Id = dco.DCO_DEL_Id,
                RPU_DCO_Id = dco.DCO_Id
            };
            SplitTaxes(rpu, prices);
        }

        /// <summary>
        /// get complementary price objects with no goods value and no cost...but with same tax as original cost, so that price can be split into subsets 
        /// </summary>
        /// <param name="rpu"></param>
        /// <param name="originalPriceObjects"></param>
        private static void SplitTaxes(ReferencePricingUnit rpu, List<PriceObject> originalPriceObjects)
        {
            // Copies are gathered in a separate list because adding to originalPriceObjects inside
            // the foreach would make the enumerator throw InvalidOperationException.
            List<PriceObject> newPriceObjects = new List<PriceObject>();
            //Add a complementary price object to the new list for each price row with a tax
            foreach (PriceObject pri in originalPriceObjects)
            {
                // Rows without tax are left alone. Rows that already carry a ReferencePricingUnit,
                // which includes every copy made here, are not split again.
                if (pri.PRI_TaxRate != 0 && pri.ReferencePricingUnit == null)
                {
                    //Create a new price object
                    var newPri = pri.Copy(CopyMode.NewWithPrice);
                    //Fill
                    newPri.OFF_Id = pri.OFF_Id;
                    // All copies made in one call share this single unit instance.
                    newPri.ReferencePricingUnit = rpu;
                    //set all to zero - important
                    newPri.PRI_Price_Pricelist = 0;
                    // Every amount except tax is zeroed on the copy, so the goods value stays on
                    // the original and only the tax moves. For example, an original priced 100
                    // with tax 25 ends as price 100 with tax 0, plus a copy priced 0 whose tax
                    // fields are left as Copy made them.
                    newPri.PRI_Price_Standard = 0;
                    newPri.PRI_Price_Customer = 0;
                    newPri.PRI_Charity_Pricelist = 0;
                    newPri.PRI_Charity_Standard = 0;
                    newPri.PRI_Charity_Customer = 0;
                    newPri.PRI_KickBack_Pricelist = 0;
                    newPri.PRI_KickBack_Standard = 0;
                    newPri.PRI_KickBack_Customer = 0;
                    newPri.PRI_Discount_Pricelist = 0;
                    newPri.PRI_Discount_Standard = 0;
                    newPri.PRI_Discount_Customer = 0;
                    newPri.PRI_ResourceValue_Standard = 0;
                    newPri.PRI_ResourceValue_Customer = 0;
                    //Set tax to 0 on original prices. We moved it.
                    pri.PRI_Tax_Pricelist = 0;
                    pri.PRI_Tax_Standard = 0;
                    pri.PRI_Tax_Customer = 0;
                    //CalcPrice is not needed. Price is 0 already.

                    //Add the new price object to a copy
                    newPriceObjects.Add(newPri);
                }
            }
            //Add the modified original and the new copies together
            originalPriceObjects.AddRange(newPriceObjects);
        }

        private void CompletePriceObject(PriceObject pri, Delivery del)
        {
            // Each id is taken from the delivery only while the row still has 0. Values set by
            // earlier steps, such as an add service id or a price list already on the row, are
            // kept.
            if (pri.OFF_Id == 0)
            {
                pri.OFF_Id = del.OFF_Id;
            }
            if (pri.PRI_PLI_Id == 0)
            {
                pri.PRI_PLI_Id = del.DEL_PLI_Id;
            }
            if (pri.PRI_DEL_Id == 0)
            {
                pri.PRI_DEL_Id = del.DEL_Id;
            }
            if (pri.PRI_USR_Id == 0)
            {
                pri.PRI_USR_Id = USR_Id;
            }
            // Unlike the other fields, the standard currency is always overwritten with the
            // delivery office's currency.
            pri.PRI_CUR_Id_Standard = _cache.Offices.GetSingle(del.OFF_Id).OFF_CUR_Id;
            if (pri.PRI_CUR_Id_Customer == 0)
            {
                // Customer and price list currencies fall back to the delivery's customer and
                // price list only when they are unset.
                pri.PRI_CUR_Id_Customer = _cache.Customers.GetSingle(del.OFF_Id, del.DEL_CUS_Id, true).CUS_CUR_Id;
            }
            if (pri.PRI_CUR_Id_Pricelist == 0)
            {
                pri.PRI_CUR_Id_Pricelist = _cache.PriceLists.GetSingle(del.OFF_Id, del.DEL_PLI_Id, true).PLI_CUR_Id;
            }
            // A default LocalDate counts as unset, and such rows take the delivery's order date.
            if (pri.PRI_CurrencyDate == new NodaTime.LocalDate())
            {
                pri.PRI_CurrencyDate = del.DEL_OrderDate;
            }
        }

        /// <summary>
        /// Sums PRI_Price_Pricelist over every row, including extras and discount rows. Fuel and
        /// currency extras and discounts therefore all count in the cheapest-collection comparison.
        /// An empty list gives 0.
        /// </summary>
        private decimal TotalPrice_Pricelist
        {
            get
            {
                decimal total = 0;
                foreach (var item in _priceObjects)
                {
                    total += item.PRI_Price_Pricelist;
                }
                return total;
            }
        }

        /// <summary>
        /// Entry point for delivery pricing. It sets del.PriceBlocked back to false and picks a
        /// price collection. For non-trashed deliveries it returns the result of
        /// CalculateRemainingPrices rather than the selection result; only trashed deliveries
        /// return whether selection succeeded. Rows are cleared before each looped attempt and
        /// before the cheapest rerun, but not before an explicit attempt or before the PCO_Id 0
        /// retry.
        /// </summary>
        public bool CalculateDeliveryPrice(Delivery del, List<PriceObject> testPriceObjects = null)
        {
            bool success = false;
            // 0 means no collection won. It is also the value that reaches
            // CalculateRemainingPrices after the PCO_Id 0 retry.
            int winnerPCO_Id = 0;
            // Lowest positive list-price total seen in cheapest mode; null until the first
            // candidate qualifies.
            decimal? cheapest = null;

            ActionLog.Pricing.AddLogEntry("Start CalculateDeliveryPrice");

            // Reset so that a block from an earlier run does not stop this one.
            // CreateAndCalculateAutoPriceItem sets it again when a row carries the blocked unit
            // price.
            del.PriceBlocked = false;

            if (del.DEL_PCO_Id > 0)
            {
                ActionLog.Pricing.AddLogEntry("PriceCollection explicitly selected: Use selected");

                // An explicit collection gets exactly one attempt. On failure there is no loop and
                // no PCO_Id 0 retry, and winnerPCO_Id stays 0.
                if (CalculateDeliveryPrice(del, del.DEL_PCO_Id, testPriceObjects))
                {
                    ActionLog.Pricing.AddLogEntry("Price was successfully calculated, explicitly selected PriceCollection");
                    success = true;
                    winnerPCO_Id = del.DEL_PCO_Id;
                }
                else
                {
                    if (del.PriceBlocked)
                    {
                        ActionLog.Pricing.AddLogEntry("Price was blocked, explicitly selected PriceCollection");
                    }
                    else
                    {
                        ActionLog.Pricing.AddLogEntry("Price calculation failed for explicitly selected PriceCollection");
                    }
                }
            }
            else
            {
                ActionLog.Pricing.AddLogEntry("PriceCollection not set: Loop over each possible PriceCollection (including inherited ones)");
                // Outside cheapest mode the loop order decides the winner, because the first
                // collection whose conditions pass and which calculates ends the loop.
                var pccs = _priceListHelperTools.GetServicePriceCollections(del.OFF_Id, del.DEL_PLI_Id, del.DEL_PST_Id);
                foreach (PriceCollection pco in pccs)
                {
                    ActionLog.Pricing.AddLogEntry($"Check conditions for PriceCollection \"{pco.Name}\"");

                    // Collections whose conditions fail for this delivery are skipped without
                    // clearing rows or touching the delivery.
                    if (_priceUtil.AssertConditions(del, pco.PCO_Id))
                    {
                        ActionLog.Pricing.AddLogEntry("- condition check passed, try this PriceCollection");

                        // Each attempt starts from an empty list, so rows from an earlier failed
                        // or losing attempt do not add up.
                        _priceObjects.Clear();
                        // In cheapest mode the trial run passes lookingForCheapestPriceCollection,
                        // which skips auto price item creation. The winner is priced again
                        // afterwards without the flag.
                        if (CalculateDeliveryPrice(del, pco.PCO_Id, testPriceObjects, del.PriceList.PLI_UseCheapestPriceCollection))
                        {
                            // Cheapest mode needs the price list flag, and neither saved price nor
                            // service item pricing. In those two cases the first successful
                            // collection wins as usual.
                            if (del.PriceList.PLI_UseCheapestPriceCollection && !del.UseSavedPrice && !del.ServiceItemPricing)
                            {
                                var price = TotalPrice_Pricelist;
                                // Only positive totals compete, and because of <= a later equal
                                // total replaces an earlier one. For totals 120, 0, 95 and 95 in
                                // loop order, 120 leads first, 0 is passed over, the first 95
                                // takes the lead and the second 95 becomes the winner.
                                if (price > 0 && (cheapest == null || price <= cheapest.Value))
                                {
                                    cheapest = price;
                                    winnerPCO_Id = pco.PCO_Id;
                                    ActionLog.Pricing.AddLogEntry($"Price was successfully calculated, cheapest price so far {Math.Round(cheapest.Value, 2)}, keep looking for cheapest PriceCollection");
                                    // success stays false here. The rows of this trial remain in
                                    // the list until the next attempt clears them.
                                    continue;
                                }
                                else
                                {
                                    ActionLog.Pricing.AddLogEntry($"Price was successfully calculated, not cheapest price so far {Math.Round(price, 2)}, keep looking for cheapest PriceCollection");
                                    continue;
                                }
                            }

                            // Outside cheapest mode the first success ends the search.
                            success = true;
                            winnerPCO_Id = pco.PCO_Id;
                            ActionLog.Pricing.AddLogEntry("Price was successfully calculated, exiting PriceCollection loop");
                            break;
                        }
                        else
                        {
                            // A block ends the loop at once. Because PriceBlocked stays true, the
                            // PCO_Id 0 retry below is skipped as well.
                            if (del.PriceBlocked)
                            {
                                ActionLog.Pricing.AddLogEntry("Price was blocked, exiting PriceCollection loop");
                                break;
                            }
                            else
                            {
                                ActionLog.Pricing.AddLogEntry($"Price calculation failed for PriceCollection \"{pco.Name}\"");
                            }
                        }
                    }
                    else
                    {
                        ActionLog.Pricing.AddLogEntry("- condition check failed, skip this PriceCollection");
                    }
                }

                // Same test as inside the loop, so this runs only when trial runs were used to
                // rank the collections.
                if (del.PriceList.PLI_UseCheapestPriceCollection && !del.UseSavedPrice && !del.ServiceItemPricing)
                {
                    if (winnerPCO_Id > 0)
                    {
                        ActionLog.Pricing.AddLogEntry("Use cheapest PriceCollection");

                        // Trial rows are dropped and the winner is priced again without the
                        // cheapest flag, so this run may create auto price items. With no positive
                        // total, winnerPCO_Id is 0, nothing is rerun and the PCO_Id 0 retry
                        // follows.
                        _priceObjects.Clear();

                        if(CalculateDeliveryPrice(del, winnerPCO_Id, testPriceObjects))
                        {
                            success = true;
                            ActionLog.Pricing.AddLogEntry("Price was successfully calculated for cheapest PriceCollection");
                        }
                        else
                        {
                            ActionLog.Pricing.AddLogEntry("Price calculation failed for cheapest PriceCollection");
                        }                            
                    }
                }

                if (!success && !del.PriceBlocked)
                {
                    ActionLog.Pricing.AddLogEntry("No price calculations from price collections succeeded. Try manual price.");
                    // The retry uses PCO_Id 0 and does not pass testPriceObjects; rows left by the
                    // last failed attempt are not cleared first.
                    success = CalculateDeliveryPrice(del, 0);
                }
            }

            // Trashed deliveries were already completed inside the trash branch of the private
            // overload, so they skip the remaining steps.
            if (!del.DEL_Trashed)
            {
                ActionLog.Pricing.AddLogEntry("Prices calculated or using ItemPricing - calculate Remaining prices");
                // winnerPCO_Id is 0 after the PCO_Id 0 retry or after a failed explicit attempt.
                // The value returned is the remaining-prices result, even when no collection
                // succeeded.
                return CalculateRemainingPrices(del, winnerPCO_Id, testPriceObjects);
            }

            ActionLog.Pricing.AddLogEntry("End CalculateDeliveryPrice returning " + success);
            return success;
        }

        /// <summary>
        /// Prices the delivery for one PCO_Id and appends the rows to _priceObjects. Trashed
        /// deliveries get the trash price and are completed here. Otherwise the path depends on
        /// saved price, on service item pricing, and on whether auto price items are created; that
        /// last case returns at once, without the delivery calculator, discounts, off-time or
        /// extras.
        /// </summary>
        private bool CalculateDeliveryPrice(Delivery del, int PCO_Id, List<PriceObject> testPriceObjects = null, bool lookingForCheapestPriceCollection = false)
        {
            var calcDelPri = _pricePriceTypeDeliveryFactory.Create();
            calcDelPri.OrderDelivery = del;

            // Trash Price---------------
            if (del.DEL_Trashed)
            {
                ActionLog.Pricing.AddLogEntry("Order is trashed, calculate trash price");

                // A failed trash calculation adds nothing and returns false.
                if (!calcDelPri.CalculateTrashPrice(PCO_Id))
                {
                    return false;
                }

                _priceObjects.AddRange(calcDelPri.GetPrices());
                // Completion happens here because the public method does not run
                // CalculateRemainingPrices for trashed deliveries.
                return CompleteAllPriceObjects(del);
            }
            //---------------------------

            // Normal Price---------------
            Office off = _cache.Offices.GetSingle(del.OFF_Id);

            // AutomaticServicePricing Price Items only
            var pitsToDelete = new List<PriceItem>();
            // Locked deliveries keep their existing automatic items. In the unlocked, non-saved
            // case those items are flagged for deletion, so that CreateAndCalculateAutoPriceItem
            // can find and reuse them.
            if(del.AutoServiceItemPricingLocked)
            {
                ActionLog.Pricing.AddLogEntry("Auto service price items are locked(invoiced/credited/manually edited): no auto price items are deleted");
            }
            else if (!del.UseSavedPrice)
            {
                // Only automatic items of type UseCalculatedPrice or CorrectSavedPrice are
                // flagged. Manual items, and delivery option items, which get type
                // AddToCalculatedPrice, are left alone. The flagging also happens on every trial
                // run of the cheapest-collection search.
                pitsToDelete.AddRange(del.PriceItems.ActiveItems.Where(p => p.PIT_Automatic && (p.PIT_PIY_Id == PIY_PriceItemType.UseCalculatedPrice || p.PIT_PIY_Id == PIY_PriceItemType.CorrectSavedPrice)));
                foreach (PriceItem p in pitsToDelete)
                {
                    // IgnorePriceDataChanged is raised only around the Delete assignment.
                    p.IgnorePriceDataChanged = true;
                    p.Delete = true;
                    p.IgnorePriceDataChanged = false;
                }
            }

            // Saved price and service item pricing both add no delivery rows here, but for service
            // item pricing the flagging above has still run.
            if (del.UseSavedPrice)
            {
                ActionLog.Pricing.AddLogEntry("Order uses saved price: do nothing");
            }
            else if(del.ServiceItemPricing)
            {
                ActionLog.Pricing.AddLogEntry("Order uses service item pricing: do nothing");
            }
            else
            {
                if (!lookingForCheapestPriceCollection)
                {
                    // Auto price items are used only outside cheapest trials, when the office
                    // enables them, for a real collection (PCO_Id above 0) and with no delivery
                    // manual price. In every other case the delivery calculator runs.
                    if (off.OFF_CreatePriceItemsAutoPricing && PCO_Id > 0)
                    {
                        if (del.DEL_ManualPrice == null)
                        {
                            // AutomaticServicePricing Price Items
                            var ok = CreateDeliveryAutoPriceItems(del, PCO_Id, testPriceObjects);
                            // PriceDataChanged is cleared whether creation succeeded or not.
                            // Returning here skips the delivery calculator and the later steps;
                            // the items' own prices are computed later by CalculatePriceItems.
                            del.PriceDataChanged = false;
                            if (!ok)
                            {
                                ActionLog.Pricing.AddLogEntry("Auto-create price items failed");
                                return false;
                            }
                            else
                            {
                                ActionLog.Pricing.AddLogEntry("Auto-create price items Done");
                                return true;
                            }
                        }
                    }
                }

                // With PCO_Id 0 this is the manual price run used as the last fallback.
                if (!calcDelPri.CalculatePrice(PCO_Id))
                {
                    ActionLog.Pricing.AddLogEntry("Price calculation failed");
                    return false;
                }
                _priceObjects.AddRange(calcDelPri.GetPrices());

                // Shipment manual prices are added only when the delivery has no manual price of
                // its own.
                if(del.DEL_ManualPrice == null)
                {
                    // Manual Price per shipment
                    if (!CalculateShipmentManualPrices(del))
                    {
                        // After the shipment prices, the next steps run in a fixed order: delivery
                        // discounts, off-time, fuel extras, then currency extras. Each one works
                        // on the rows as the step before left them.
                        return false;
                    }
                }

                // Discounts
                ApplyDeliveryDiscount(del.DEL_CUS_Id, PCO_Id, del);

                // Off time
                ApplyOffTime(del);

                // Extra Fuel
                if (!CalculateFuelExtraPrices(del))
                {
                    return false;
                }

                // Currency extras are built after the fuel extra rows were appended to
                // _priceObjects, so those rows are part of their input.
                if (!CalculateCurrencyExtraPrices(del))
                {
                    return false;
                }
            }
            // ---------------------------

            return true;
        }

        /// <summary>
        /// For each active calculation of the collection, creates or reuses automatic price items
        /// per active product and per shipment to price. Each kept item is moved to the front of
        /// del.PriceItems in creation order. Returns false when a row is blocked, when a
        /// product-less fallback fails for a calculation that does not accept failure, or when no
        /// item was kept at all.
        /// </summary>
        private bool CreateDeliveryAutoPriceItems(Delivery del, int PCO_Id, List<PriceObject> testPriceObjects)
        {
            PriceItem pit;
            int distance = 0;
            int nextIndex = 0;
            bool pitAdded = false;
            bool pitCreatedSuccessfully = false;
            // Calculations are ordered by PCC_UsePriceFactor. OrderBy on a bool puts false before
            // true and keeps equal keys in their original order, so calculations without the price
            // factor come first.
            foreach (PriceCollectionCalculation pcc in _cache.PriceCollections.GetSingle(del.OFF_Id, PCO_Id, true).PriceCollectionCalculations.OrderBy(pcc => pcc.PCC_UsePriceFactor))
            {
                if (pcc.Active)
                {
                    // pitAdded tracks items for this calculation only, while nextIndex and
                    // pitCreatedSuccessfully carry on across all calculations.
                    pitAdded = false;
                    foreach (DeliveryProduct dpr in del.DeliveryProducts.ActiveItems)
                    {
                        // For non-shipment calculations the shipment sequence is a single null,
                        // giving one item per product. Shipment calculations give one item per
                        // product and matching shipment, and none when no shipment matches.
                        foreach(Shipment shi in GetShipmentsToPrice(del, pcc))
                        {
                            pit = CreateAndCalculateAutoPriceItem(del, pcc, dpr, testPriceObjects, shi);
                            if (pit == null)
                            {
                                // A null item means a blocked price was found and del.PriceBlocked
                                // is set. Creation stops and the collection attempt fails.
                                return false;
                            }
                            // An item flagged Delete had no rows or failed to calculate; inside
                            // the product loop that is not fatal.
                            if (!pit.Delete)
                            {
                                pitAdded = true;
                                pitCreatedSuccessfully = true;

                                distance = del.PriceItems.IndexOf(pit);
                                // Kept items are moved to positions 0, 1, 2 and so on in creation
                                // order. With PriceItems [A, B] and a new item C appended at index
                                // 2, the first kept item moves from 2 to 0, giving [C, A, B].
                                if (distance != nextIndex)
                                {
                                    // DisableSetPriceDataChanged is held true only while the item
                                    // is moved.
                                    pit.Delivery.DisableSetPriceDataChanged = true;
                                    del.PriceItems.Move(distance, nextIndex);
                                    pit.Delivery.DisableSetPriceDataChanged = false;
                                }
                                nextIndex++;
                            }
                        }
                    }

                    // When no product produced a kept item for this calculation, it is tried once
                    // more without a product. Here a dropped item fails the whole run unless
                    // PCC_AcceptFailure is set.
                    if (!pitAdded)
                    {
                        foreach (Shipment shi in GetShipmentsToPrice(del, pcc))
                        {
                            pit = CreateAndCalculateAutoPriceItem(del, pcc, null, testPriceObjects, shi);
                            if (pit == null || (pit.Delete && !pcc.PCC_AcceptFailure))
                            {
                                return false;
                            }
                            if (!pit.Delete)
                            {
                                pitCreatedSuccessfully = true;
                                distance = del.PriceItems.IndexOf(pit);
                                if (distance != nextIndex)
                                {
                                    pit.Delivery.DisableSetPriceDataChanged = true;
                                    del.PriceItems.Move(distance, nextIndex);
                                    pit.Delivery.DisableSetPriceDataChanged = false;
                                }
                                nextIndex++;
                            }                            
                        }
                    }
                }
            }
            // At least one kept item across all calculations is required; otherwise the collection
            // attempt fails.
            if(!pitCreatedSuccessfully)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Yields the shipments that one automatic item is priced for. Shipment calculations take
        /// every shipment that is neither deleted nor trashed, has no customer manual price (those
        /// are priced by CalculateShipmentManualPrices), and matches PCC_STY_Id, unless the
        /// calculation uses All. Any other calculation yields exactly one null, which means a
        /// delivery-level item.
        /// </summary>
        private IEnumerable<Shipment> GetShipmentsToPrice(Delivery del, PriceCollectionCalculation pcc)
        {
            if (pcc.PCP_PPT_Id == PPT_PricePriceType.Shipment)
            {
                foreach (Shipment shi in del.Shipments)
                {
                    if (!shi.Delete && !shi.SHI_Trashed)
                    {
                        if (!shi.SHI_CustomerManualPrice.HasValue)
                        {
                            if (pcc.PCC_STY_Id == STY_ShipmentType.All || shi.SHI_STY_Id == pcc.PCC_STY_Id)
                            {
                                yield return shi;
                            }
                        }
                    }
                }
            }
            else
            {
                yield return null;
            }
        }

        /// <summary>
        /// calculate auto created items
        /// </summary>
        /// <param name="del"></param>
        /// <param name="testPriceObjects"></param>
        /// <returns></returns>
        private PriceItem CreateAndCalculateAutoPriceItem(
            Delivery del, 
            PriceCollectionCalculation pcc, 
            DeliveryProduct dpr,
            List<PriceObject> testPriceObjects,
            Shipment shi = null)
        {
            // A row whose pricelist unit price equals this value blocks the whole delivery price.
            int blockedUnitPrice = -1;
            List<PriceObject> tmpprices = new List<PriceObject>();
            PriceItem pit;
            var calcTrans = _pricePriceTypePriceItemFactory.Create();
            // Searches for an item to reuse: an automatic UseCalculatedPrice or CorrectSavedPrice
            // item already flagged Delete at the start of delivery pricing, for the same shipment.
            // Unsaved shipments (SHI_Id 0) match by object reference and saved ones by id;
            // delivery-level items must have no shipment at all. Products are not compared, so the
            // first flagged item for the shipment is taken.
            pit = del.PriceItems.FirstOrDefault(p =>
                {
                    if (p.PIT_Automatic && (p.PIT_PIY_Id == PIY_PriceItemType.UseCalculatedPrice || p.PIT_PIY_Id == PIY_PriceItemType.CorrectSavedPrice) && p.Delete)
                    {
                        if (shi != null)
                        {
                            if (shi.SHI_Id == 0)
                            {
                                return p.Shipment == shi;
                            }
                            else
                            {
                                return p.PIT_SHI_Id == shi.SHI_Id;
                            }
                        }
                        else
                        {
                            return p.PIT_SHI_Id == 0 && p.Shipment == null;
                        }
                    }
                    return false;
                });
            bool pitReused = false;
            bool pccChanged = false;
            if (pit == null)
            {
                // A new item is not yet in del.PriceItems; it is added only if its calculation
                // yields rows.
                pit = _dataPriceItemFactory.Create(del, null, null);
            }
            else
            {
                pitReused = true;
            }

            if (pitReused)
            {
                // A reused item whose calculation has changed is treated like a new one below.
                pccChanged = pit.PIT_PCC_Id != pcc.PCC_Id;
            }

            // Events and actions stay suppressed while the fields are written, and are enabled
            // again at the end of this block.
            pit.PreventDataChangedEvents = true;
            pit.NoActions = true;
            pit.OFF_Id = del.OFF_Id;
            pit.PIT_DEL_Id = del.DEL_Id;
            pit.Delivery = del;
            pit.IgnoreUpdatePccData = true;
            pit.PIT_PCC_Id = pcc.PCC_Id;
            pit.PIT_DIS_Id = DIS_DeliveryInvoiceStatus.None;
            // New items, and items moved to another calculation, run UpdatePccIdChanged(false). An
            // item reused for the same calculation only has its Delete flag cleared.
            if (!pitReused || pccChanged)
            {
                pit.UpdatePccIdChanged(false);
            }
            else
            {
                pit.IgnorePriceDataChanged = true;
                pit.Delete = false;
                pit.IgnorePriceDataChanged = false;
            }
            pit.IgnoreUpdatePccData = false;
            pit.PIT_Automatic = true;
            pit.Shipment = shi;
            // Delivery-level items store shipment id 0.
            pit.PIT_SHI_Id = shi?.SHI_Id ?? 0;
            pit.IgnorePriceDataChanged = true;
            // Product id and tmpDPR_Id are 0 for the product-less fallback.
            if (dpr != null)
            {
                pit.PIT_PRO_Id = dpr.DPR_PRO_Id;
                pit.tmpDPR_Id = dpr.DPR_Id;
            }
            else
            {
                pit.PIT_PRO_Id = 0;
                pit.tmpDPR_Id = 0;
            }
            pit.SetCreditStatus();
            pit.IgnorePriceDataChanged = false;
            pit.NoActions = false;
            pit.PreventDataChangedEvents = false;

            calcTrans.OrderPriceItem = pit;
            calcTrans.ClearPrices();
            // Old rows on the calculator and on the item are cleared, so only this calculation's
            // rows remain.
            pit.Price.Clear();

            // The price item calculator starts here from a running total of 0, whereas
            // CalculatePriceItemPrice passes in the accumulated totals.
            if (calcTrans.CalculatePrices(0, true, testPriceObjects))
            {
                tmpprices.AddRange(calcTrans.GetPrices());
                if (tmpprices.Count > 0)
                {
                    foreach (PriceObject pr in tmpprices)
                    {
                        // One blocked row discards the lot: del.PriceBlocked is set and null is
                        // returned, which stops auto item creation and the collection loop.
                        if (pr.PRI_UnitPrice_Pricelist == blockedUnitPrice)
                        {
                            tmpprices.Clear();
                            del.PriceBlocked = true;
                            return null;
                        }
                    }

                    // Reused items are already in the collection, so only new ones are added.
                    if (!pitReused)
                    {
                        pit.Price.Clear();
                        pit.IgnorePriceDataChanged = true;
                        del.PriceItems.Add(pit, false);
                        pit.IgnorePriceDataChanged = false;
                    }
                    del.CheckAddRemovePriceItemSubItems(pit);
                }
                else
                {

                    // With no rows the item is flagged Delete. A new item was never added to the
                    // list, while a reused one stays there flagged.
                    pit.IgnorePriceDataChanged = true;
                    pit.Delete = true;
                    pit.IgnorePriceDataChanged = false;
                }
            }
            else
            {

                // NOT SUCCEED ----
                pit.IgnorePriceDataChanged = true;
                // A failed calculation is handled the same way, and the caller decides whether
                // that is fatal.
                pit.Delete = true;
                pit.IgnorePriceDataChanged = false;
                // --------
            }

            return pit;
        }

        /// <summary>
        /// Runs after a collection was chosen, in a fixed order: delivery option items, price
        /// items, missed factor, completion of all rows, then add services, expenses, direct
        /// expenses and corrections. Only a failure of the option items or of completion returns
        /// false; the results of the later per-object methods are ignored.
        /// </summary>
        private bool CalculateRemainingPrices(Delivery del, int PCO_Id, List<PriceObject> testPriceObjects = null)
        {
            ActionLog.Pricing.AddLogEntry("Calculating remaining prices (delivery options, price items");
            // Delivery options
            if (!CreateDeliveryOptionPriceItems(del))
            {
                return false;
            }

            // Price Items
            CalculatePriceItems(del, PCO_Id, testPriceObjects);

            // Missed
            if (del.DEL_Missed)
            {
                int PLT_Id = 0;
                // With no collection, a price list service type is looked up so the missed factor
                // can still come from the data source. It is the first active one for the
                // delivery's service type, or 0.
                if (PCO_Id == 0)
                {
                    PLT_Id = _cache.PriceListServiceTypes.GetAll(del.OFF_Id, del.DEL_PLI_Id).FirstOrDefault(a => a.PLT_PST_Id == del.DEL_PST_Id && a.PLT_Active)?.PLT_Id ?? 0;
                }
                // Runs after the price items so their rows are copied too, and before completion
                // so the copies get completed as well.
                ApplyMissedFactor(del.OFF_Id, PCO_Id, PLT_Id, del.DEL_MissedFactor);
            }

            // Complete all priceobjects
            if (!CompleteAllPriceObjects(del))
            {
                ActionLog.Pricing.AddLogEntry("Failed completing price objects (currencies, taxes, etc)");
                return false;
            }
            ActionLog.Pricing.AddLogEntry($"Succeeded completing {_priceObjects.Count} price objects (currencies, taxes, etc)");

            // With saved prices, no add service, expense, direct expense or correction rows are
            // added at all.
            if (!del.UseSavedPrice)
            {
                // Add services
                for (int i = 0; i < del.AddServices.Count; i++)
                {
                    if (!del.AddServices[i].Delete)
                    {
                        CalculateAddServicePrice(del.AddServices[i]);
                    }
                }

                // Expences
                for (int i = 0; i < del.Expenses.Count; i++)
                {
                    if (!del.Expenses[i].Delete)
                    {
                        CalculateExpensePrice(del.Expenses[i]);
                    }
                }

                // Direct Expences
                for (int i = 0; i < del.DirectExpenses.Count; i++)
                {
                    if (!del.DirectExpenses[i].Delete)
                    {
                        CalculateDirectExpensePrice(del.DirectExpenses[i]);
                    }
                }

                // Corrections
                for (int i = 0; i < del.DeliveryCorrections.Count; i++)
                {
                    if (!del.DeliveryCorrections[i].Delete)
                    {
                        // Corrections are not recalculated here; the rows currently in their
                        // container are added as they are.
                        _priceObjects.AddRange(del.DeliveryCorrections[i].Price.GetPrices());
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Calculates prices for pending price items.
        /// Prices have to be completed after calculation.
        /// </summary>
        /// <param name="del"></param>
        public bool CalculatePriceItems(Delivery del, int PCO_Id, List<PriceObject> testPriceObjects = null)
        {
            int i;
            PriceItem pit = null;

            // Count all priceobjects that should affect the other pricing methods. (Remove those that dont
            // fit the usual pattern.)
            decimal totalPriceSoFar = 0;
            decimal totalResourceValueSoFar = 0;
            // Starting totals come from rows already gathered. Remove, Extra, AddService and
            // Corrections rows are left out, as are rows whose calculation has type
            // CorrectSavedPrice or AddToCalculatedPrice; rows with no calculation found are
            // counted. For example, a delivery row of 100 plus a fuel Extra row of 8 gives a
            // starting total of 100.
            foreach (PriceObject po in _priceObjects)
            {
                if (po.PRI_PPT_Id != PPT_PricePriceType.Remove &&
                    po.PRI_PPT_Id != PPT_PricePriceType.Extra &&
                    po.PRI_PPT_Id != PPT_PricePriceType.AddService &&
                    po.PRI_PPT_Id != PPT_PricePriceType.Corrections)
                {
                    Cyritia.Main.Common.CacheItems.SelectableItems.PriceCollectionCalculation pcc = _cache.PriceCollectionCalculations.GetSingle(del.OFF_Id, po.PRI_PCC_Id, true);
                    if (pcc == null || pcc.PCC_PIY_Id != PIY_PriceItemType.CorrectSavedPrice)
                    {
                        if (pcc == null || pcc.PCC_PIY_Id != PIY_PriceItemType.AddToCalculatedPrice)
                        {
                            totalPriceSoFar += po.PRI_Price_Pricelist;
                            totalResourceValueSoFar += po.PRI_ResourceValue_Pricelist;
                        }
                    }
                }
            }

            // First pass: every active item outside sub orders that is not AutomaticCost is
            // calculated in list order. Each one receives the totals of everything before it, so
            // reordering items changes what later items see.
            for (i = 0; i < del.PriceItems.ActiveItems.Count; i++)
            {
                pit = del.PriceItems.ActiveItems[i];
                //Price for non-subService price items.
                if (!pit.BelongsToSubOrder && !pit.AutomaticCost)
                {
                    //Keeps track of accumulated price.
                    var tup = CalculatePriceItemPrice(PCO_Id, pit, totalPriceSoFar, totalResourceValueSoFar, testPriceObjects);
                    totalPriceSoFar = tup.totalPriceSoFar;
                    totalResourceValueSoFar = tup.totalResourceValueSoFar;
                }
            }

            // Second pass, for automatic service items that are neither invoice-closed nor on
            // saved prices. In the first pass their processed rows were swapped back for the
            // undiscounted copies and not added to _priceObjects. Here, with forceAddPrices,
            // discounts and extras are applied again and the rows are added. By then every
            // automatic item has been calculated once, and
            // CalculateAutomaticPriceItemOrderDiscount reads the other items' prices and
            // AutomaticOrderDiscount.
            for (i = 0; i < del.PriceItems.ActiveItems.Count; i++)
            {
                pit = del.PriceItems.ActiveItems[i];
                if (!pit.BelongsToSubOrder && pit.AutomaticService && !pit.InvoiceClosed && !pit.UseSavedPrice)
                {
                    CalculateRemainingPriceItemPrices(PCO_Id, pit, true);
                }
            }

            // Always true; a failing item is simply left without rows.
            return true;
        }

        /// <summary>
        /// Applies discounts, fuel and currency extras, tax and currency to an item's rows. For
        /// non-automatic items, or when forceAddPrices is set, the processed rows replace the
        /// item's rows and join _priceObjects. Otherwise, for automatic items, the item gets the
        /// untouched copies back and nothing is added. Returns the processed rows, or null when an
        /// extra step failed.
        /// </summary>
        private List<PriceObject> CalculateRemainingPriceItemPrices(int PCO_Id, PriceItem pit, bool forceAddPrices = false)
        {
            var prices = new List<PriceObject>();
            var originalPrices = new List<PriceObject>();

            foreach (PriceObject p in pit.Price.Prices)
            {
                // Exact copies are taken before anything changes, because prices holds the
                // container's own instances and the discount steps change them in place.
                originalPrices.Add(p.Copy(CopyMode.Exact));
            }
            prices.AddRange(pit.Price.Prices);

            // Discounts
            ApplyPriceItemDiscount(PCO_Id, pit, prices);

            // Extra Fuel
            if (!CalculateFuelExtraPrices(pit, prices))
            {
                // Returning null skips the container rewrite and _priceObjects, and the caller
                // then adds nothing to its running totals.
                return null;
            }

            if (!CalculateCurrencyExtraPrices(pit, prices))
            {
                return null;
            }

            // Tax
            if (pit.PIT_TAX_Id != 0)
            {
                // An explicit item tax wins. Otherwise, a construction service for a customer
                // marked CUS_ConstructionCompany takes the office's
                // OFF_TAX_Id_ReverseConstruction. In every other case the rows keep the tax they
                // came with.
                foreach (PriceObject p in prices)
                {
                    p.PRI_TAX_Id = pit.PIT_TAX_Id;
                    p.PRI_TaxRate = _cache.TaxRates.GetSingle(pit.OFF_Id, p.PRI_TAX_Id, true).TAX_TaxRate;
                }
            }
            else if (pit.PIT_ConstructionService)
            {
                if (_cache.Customers.GetSingle(pit.OFF_Id, pit.Delivery.DEL_CUS_Id, true).CUS_ConstructionCompany)
                {
                    foreach (PriceObject p in prices)
                    {
                        p.PRI_TAX_Id = _cache.Offices.GetSingle(pit.OFF_Id).OFF_TAX_Id_ReverseConstruction;
                        p.PRI_TaxRate = _cache.TaxRates.GetSingle(pit.OFF_Id, p.PRI_TAX_Id, true).TAX_TaxRate;
                    }
                }
            }

            // Currency
            if (pit.PIT_CUR_Id != 0)
            {
                // An explicit item currency sets only the price list currency. UsePlusAndMinus
                // items get the office currency for both the price list and the customer currency.
                foreach (PriceObject p in prices)
                {
                    p.PRI_CUR_Id_Pricelist = pit.PIT_CUR_Id;
                }
            }
            else if (pit.PIT_PIY_Id == PIY_PriceItemType.UsePlusAndMinus)
            {
                foreach (PriceObject p in prices)
                {
                    p.PRI_CUR_Id_Pricelist = _cache.Offices.GetSingle(pit.OFF_Id).OFF_CUR_Id;
                    p.PRI_CUR_Id_Customer = _cache.Offices.GetSingle(pit.OFF_Id).OFF_CUR_Id;
                }
            }

            if (!pit.AutomaticService || forceAddPrices)
            {
                pit.Price.Clear();
                _priceObjects.AddRange(prices);
                pit.Price.InsertPrices(prices.ToArray());
            }
            else
            {
                // Both branches clear the container first; this one puts back the copies taken
                // before discounts, so the item keeps its undiscounted rows.
                pit.Price.Clear();
                pit.Price.InsertPrices(originalPrices.ToArray());
            }

            return prices;
        }

        /// <summary>
        /// Prices one add service. Calculator rows get discounts and fuel and currency extras; then
        /// ids, currencies and tax are stamped on every row, and the rows join both _priceObjects
        /// and the add service's container. Returns false, with the container already cleared, when
        /// the delivery has no customer or any step fails.
        /// </summary>
        public bool CalculateAddServicePrice(AddService pas)
        {
            var prices = new List<PriceObject>();
            var calc = _pricePriceTypeAddServiceFactory.Create();
            calc.OrderAddService = pas;
            calc.ClearPrices();
            pas.Price.Clear();

            // Must Have
            if (pas.Delivery.DEL_CUS_Id == 0)
            {
                return false;
            }

            if (!calc.CalculatePrices(USR_Id))
            {
                return false;
            }
            prices.AddRange(calc.GetPrices());

            // Discounts
            ApplyAddServiceDiscount(pas, prices);

            // Extra Fuel
            if (!CalculateFuelExtraPrices(pas, prices))
            {
                return false;
            }

            if (!CalculateCurrencyExtraPrices(pas, prices))
            {
                return false;
            }

            foreach (PriceObject pri in prices)
            {
                pri.OFF_Id = pas.OFF_Id;
                pri.PRI_DEL_Id = pas.PAS_DEL_Id;
                pri.PRI_PAS_Id = pas.PAS_Id;
                pri.PRI_USR_Id = USR_Id;
                pri.PRI_PLI_Id = pas.Delivery.DEL_PLI_Id;
                pri.PRI_CUR_Id_Pricelist = _cache.PriceLists.GetSingle(pas.OFF_Id, pas.Delivery.DEL_PLI_Id, true).PLI_CUR_Id;
                pri.PRI_CUR_Id_Standard = _cache.Offices.GetSingle(pas.OFF_Id).OFF_CUR_Id;
                pri.PRI_CUR_Id_Customer = _cache.Customers.GetSingle(pas.OFF_Id, pas.Delivery.DEL_CUS_Id, true).CUS_CUR_Id;
                // Tax sources are applied in turn, and a later non-zero id overrides an earlier
                // one, so DEL_TAX_Id beats HUB_TAX_Id, which beats COU_TAX_Id, which beats
                // CUS_TAX_Id. With CUS_TAX_Id 3, COU_TAX_Id 0, HUB_TAX_Id 7 and DEL_TAX_Id 0, the
                // row ends with tax id 7; with all four at 0 the row keeps its own tax.
                if (pas.Delivery.CUS_TAX_Id != 0)
                {
                    pri.PRI_TAX_Id = pas.Delivery.CUS_TAX_Id;
                    pri.PRI_TaxRate = _cache.TaxRates.GetSingle(pri.OFF_Id, pri.PRI_TAX_Id, true).TAX_TaxRate;
                }
                if (pas.Delivery.COU_TAX_Id != 0)
                {
                    pri.PRI_TAX_Id = pas.Delivery.COU_TAX_Id;
                    pri.PRI_TaxRate = _cache.TaxRates.GetSingle(pri.OFF_Id, pri.PRI_TAX_Id, true).TAX_TaxRate;
                }
                if (pas.Delivery.HUB_TAX_Id != 0)
                {
                    pri.PRI_TAX_Id = pas.Delivery.HUB_TAX_Id;
                    pri.PRI_TaxRate = _cache.TaxRates.GetSingle(pri.OFF_Id, pri.PRI_TAX_Id, true).TAX_TaxRate;
                }
                if (pas.Delivery.DEL_TAX_Id != 0)
                {
                    pri.PRI_TAX_Id = pas.Delivery.DEL_TAX_Id;
                    pri.PRI_TaxRate = _cache.TaxRates.GetSingle(pri.OFF_Id, pri.PRI_TAX_Id, true).TAX_TaxRate;
                }
                // Tax data is filled once the tax id is final. The currency date is then set to
                // the delivery's order date, and non-price-list currencies are filled last.
                pri.FillPricelistTaxData(pas.Delivery.DEL_CUS_Id);
                pri.PRI_CurrencyDate = pas.Delivery.DEL_OrderDate;
                pri.FillNonPriceListCurrencies(pas.Delivery.DEL_CUS_Id);
            }

            // Split copies are appended to the local list, so they also reach the container and
            // _priceObjects.
            if (pas.Delivery.DEL_SplitTax)
            {
                SplitTaxes(pas, prices);
            }
            _priceObjects.AddRange(prices);
            pas.Price.InsertPrices(prices.ToArray());
            return true;
        }

        /// <summary>
        /// Prices one expense: calculator rows, then expense discounts, then ids, currencies and
        /// tax. No fuel or currency extras are added. The price list currency comes from
        /// PEX_CUR_Id, and the rows go only to _priceObjects, not into an expense container.
        /// </summary>
        public bool CalculateExpensePrice(Expense pex)
        {
            var prices = new List<PriceObject>();
            var calc = _pricePriceTypeExpenseFactory.Create();
            calc.OrderExpense = pex;
            calc.ClearPrices();

            // Calculate
            if (!calc.CalculatePrices())
            {
                return false;
            }
            prices.AddRange(calc.GetPrices());

            // Discounts
            ApplyExpenseDiscount(pex, prices);

            foreach (PriceObject pri in prices)
            {
                pri.OFF_Id = pex.OFF_Id;
                pri.PRI_DEL_Id = pex.PEX_DEL_Id;
                pri.PRI_USR_Id = pex.PEX_USR_Id;
                pri.PRI_PLI_Id = pex.PLI_Id;
                pri.PRI_CUR_Id_Pricelist = pex.PEX_CUR_Id;
                pri.PRI_CUR_Id_Standard = _cache.Offices.GetSingle(pex.OFF_Id).OFF_CUR_Id;
                pri.PRI_CUR_Id_Customer = _cache.Customers.GetSingle(pex.OFF_Id, pex.Delivery.DEL_CUS_Id, true).CUS_CUR_Id;
                // The tax id comes from the expense type; SetPriceListData then runs with the ids
                // and currencies set so far.
                pri.PRI_TAX_Id = _cache.PriceExpenseTypes.GetSingle(pex.OFF_Id, pex.PEX_PET_Id, true).PET_TAX_Id;
                pri.SetPriceListData();
                pri.PRI_PEX_Id = pex.PEX_Id;
                pri.FillPricelistTaxData(pex.Delivery.DEL_CUS_Id);
                pri.PRI_CurrencyDate = pex.Delivery.DEL_OrderDate;
                pri.FillNonPriceListCurrencies(pex.Delivery.DEL_CUS_Id);
            }

            if (pex.Delivery.DEL_SplitTax)
            {
                SplitTaxes(pex, prices);
            }
            _priceObjects.AddRange(prices);
            return true;
        }

        /// <summary>
        /// Prices one direct expense without discounts, extras or tax split. Rows get the office's
        /// direct expense tax id, but a tax rate and pricelist tax of 0 before tax data is filled.
        /// Returns false and adds nothing when the calculator fails.
        /// </summary>
        public bool CalculateDirectExpensePrice(DirectExpense dex)
        {
            PriceObject[] prices = null;
            var calc = _pricePriceTypeDirectExpenseFactory.Create();
            calc.OrderDirectExpense = dex;
            calc.ClearPrices();

            if (calc.CalculatePrices())
            {
                prices = calc.GetPrices();

                foreach (PriceObject pri in prices)
                {
                    pri.OFF_Id = dex.OFF_Id;
                    pri.PRI_PLI_Id = dex.PLI_Id;
                    pri.PRI_DEL_Id = dex.DEX_DEL_Id;
                    pri.PRI_USR_Id = dex.DEX_USR_Id;
                    pri.PRI_CUR_Id_Pricelist = dex.DEX_CUR_Id;
                    pri.PRI_CUR_Id_Standard = _cache.Offices.GetSingle(dex.OFF_Id).OFF_CUR_Id;
                    pri.PRI_CUR_Id_Customer = _cache.Customers.GetSingle(dex.OFF_Id, dex.Delivery.DEL_CUS_Id, true).CUS_CUR_Id;
                    pri.PRI_TAX_Id = _cache.Offices.GetSingle(dex.OFF_Id).OFF_TAX_Id_DirectExpense;
					pri.PRI_TaxRate = 0;
					pri.PRI_Tax_Pricelist = 0;
					pri.PRI_DEX_Id = dex.DEX_Id;
                    pri.FillPricelistTaxData(dex.Delivery.DEL_CUS_Id);
                    pri.PRI_CurrencyDate = dex.Delivery.DEL_OrderDate;
                    pri.FillNonPriceListCurrencies(dex.Delivery.DEL_CUS_Id);
                }

                _priceObjects.AddRange(prices);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Calculates a prices for a specific PriceItem.
        /// </summary>
        /// <param name="pit">The PriceItem itself.</param>
        /// <param name="totalPriceSoFar">The total value so far to be able to compare with the RPC for example.</param>
        /// <param name="totalResourceValueSoFar">The total ResourceValue so far to be able to compare with the RPC for example.</param>
        public (decimal totalPriceSoFar, decimal totalResourceValueSoFar) CalculatePriceItemPrice(int PCO_Id, PriceItem pit, decimal totalPriceSoFar = 0, decimal totalResourceValueSoFar = 0, List<PriceObject> testPriceObjects = null)
        {
            var calcTrans = _pricePriceTypePriceItemFactory.Create();
            calcTrans.OrderPriceItem = pit;
            calcTrans.ClearPrices();
            pit.Price.Clear();

            // Reset before anything else, because CalculateAutomaticPriceItemOrderDiscount treats
            // an item holding 0 as not yet discounted when it shares out an order adjustment.
            pit.AutomaticOrderDiscount = 0;
            // Price should be from saved prices
            if (pit.InvoiceClosed || pit.UseSavedPrice)
            {
                // Invoice-closed and saved items reload their stored rows and add them to
                // _priceObjects without changing the running totals.
                pit.Price.LoadSavedPrices();
                pit.Price.GetPrices();
                _priceObjects.AddRange(pit.Price.Prices);
                return (totalPriceSoFar, totalResourceValueSoFar);
            }

            // Calculate
            if (!calcTrans.CalculatePrices(totalPriceSoFar, false, testPriceObjects, totalResourceValueSoFar))
            {
                // On failure the item keeps no rows, since its container was cleared above, and
                // the totals pass through unchanged.
                return (totalPriceSoFar, totalResourceValueSoFar);
            }
            pit.Price.InsertPrices(calcTrans.GetPrices());
            if (pit.AutomaticService)
            {
                // Captured before discounts; CalculateAutomaticPriceItemOrderDiscountResourceValue
                // uses it to share out an order adjustment's resource value.
                pit.AutomaticResourceValueBeforeDiscount = pit.Price.SumPriceResource(PriceContainers.AbstractPriceContainer.PriceCurrency.PriceList);
            }

            // CalculateRemainingPriceItemPrices - discounts, currency, tax
            var prices = CalculateRemainingPriceItemPrices(PCO_Id, pit);
            // Only UseCalculatedPrice items feed the running totals, and only with their
            // non-Remove rows after discounts and extras. With totals of 100 coming in, plus rows
            // of 20 and a Remove row of -5, the totals leave as 120.
            if(prices != null)
            {
                foreach (PriceObject p in prices)
                {
                    if (p.PRI_PPT_Id != PPT_PricePriceType.Remove && pit.PIT_PIY_Id == PIY_PriceItemType.UseCalculatedPrice)
                    {
                        totalPriceSoFar += p.PRI_Price_Pricelist;
                        totalResourceValueSoFar += p.PRI_ResourceValue_Pricelist;
                    }
                }
            }

            return (totalPriceSoFar, totalResourceValueSoFar);
        }

        /// <summary>
        /// Prices one correction. Corrections with a manual price get fuel and currency extras and
        /// full ids, currencies and tax. Other corrections only have their tax redone, and only
        /// when OFF_UseCurrentVatCorrections is set. Rows are tax-split when the delivery asks for
        /// it and then appended to _priceObjects.
        /// </summary>
        public bool CalculateCorrectionPrice(DeliveryCorrection dco)
        {
            int temp_TAX_Id;
            var prices = new List<PriceObject>();
            var calc = _pricePriceTypeDeliveryCorrectionFactory.Create();
            calc.OrderDeliveryCorrection = dco;
            calc.ClearPrices();

            if (!calc.CalculatePrices(USR_Id))
            {
                return false;
            }
            prices.AddRange(calc.GetPrices());

            // Extra Fuel
            if (dco.DCO_ManualPrice != null)
            {
                if (!CalculateFuelExtraPrices(dco, prices))
                {
                    return false;
                }

                if (!CalculateCurrencyExtraPrices(dco, prices))
                {
                    return false;
                }
            }

            foreach (PriceObject pri in prices)
            {
                pri.OFF_Id = dco.OFF_Id;
                pri.PRI_PTY_Id = PTY_PriceType.Correction;
                pri.PRI_DEL_Id = dco.DCO_DEL_Id;
                pri.PRI_DCO_Id = dco.DCO_Id;
                pri.PRI_USR_Id = USR_Id;
                if (dco.DCO_ManualPrice != null)
                {
                    pri.PRI_PLI_Id = dco.Delivery.DEL_PLI_Id;
                    pri.PRI_CUR_Id_Standard = _cache.Offices.GetSingle(dco.OFF_Id).OFF_CUR_Id;
                    pri.PRI_CUR_Id_Customer = _cache.Customers.GetSingle(dco.OFF_Id, dco.Delivery.DEL_CUS_Id, true).CUS_CUR_Id;
                    GetTax(dco, pri);
                    pri.PRI_CurrencyDate = dco.Delivery.DEL_OrderDate;
                    pri.FillNonPriceListCurrencies(dco.Delivery.DEL_CUS_Id);
                }
                else
                {
                    if (_cache.Offices.GetSingle(dco.OFF_Id).OFF_UseCurrentVatCorrections)
                    {
                        temp_TAX_Id = pri.PRI_TAX_Id;
                        // The old tax is cleared before GetTax, so that when no source has a tax
                        // id the row ends with tax 0 rather than its previous one.
                        pri.PRI_TAX_Id = 0;
                        pri.PRI_TaxRate = 0;
                        GetTax(dco, pri);
                        // Non-price-list currencies are refilled only when the tax id actually
                        // changed.
                        if (pri.PRI_TAX_Id != temp_TAX_Id)
                        {
                            pri.FillNonPriceListCurrencies(dco.Delivery.DEL_CUS_Id);
                        }
                    }
                }
            }

            if (dco.Delivery.DEL_SplitTax)
            {
                SplitTaxes(dco, prices);
            }
            _priceObjects.AddRange(prices);
            return true;
        }

        /// <summary>
        /// Later non-zero ids override earlier ones, giving the precedence DCO_TAX_Id, then
        /// DEL_TAX_Id, HUB_TAX_Id, COU_TAX_Id and CUS_TAX_Id. If all are 0 the row keeps the tax it
        /// has, and tax data is filled in every case.
        /// </summary>
        private void GetTax(DeliveryCorrection dco, PriceObject pobj)
        {
            if (dco.Delivery.CUS_TAX_Id != 0)
            {
                pobj.PRI_TAX_Id = dco.Delivery.CUS_TAX_Id;
                pobj.PRI_TaxRate = _cache.TaxRates.GetSingle(pobj.OFF_Id, pobj.PRI_TAX_Id, true).TAX_TaxRate;
            }
            if (dco.Delivery.COU_TAX_Id != 0)
            {
                pobj.PRI_TAX_Id = dco.Delivery.COU_TAX_Id;
                pobj.PRI_TaxRate = _cache.TaxRates.GetSingle(pobj.OFF_Id, pobj.PRI_TAX_Id, true).TAX_TaxRate;
            }
            if (dco.Delivery.HUB_TAX_Id != 0)
            {
                pobj.PRI_TAX_Id = dco.Delivery.HUB_TAX_Id;
                pobj.PRI_TaxRate = _cache.TaxRates.GetSingle(pobj.OFF_Id, pobj.PRI_TAX_Id, true).TAX_TaxRate;
            }
            if (dco.Delivery.DEL_TAX_Id != 0)
            {
                pobj.PRI_TAX_Id = dco.Delivery.DEL_TAX_Id;
                pobj.PRI_TaxRate = _cache.TaxRates.GetSingle(pobj.OFF_Id, pobj.PRI_TAX_Id, true).TAX_TaxRate;
            }
            if (dco.DCO_TAX_Id != 0)
            {
                pobj.PRI_TAX_Id = dco.DCO_TAX_Id;
                pobj.PRI_TaxRate = _cache.TaxRates.GetSingle(pobj.OFF_Id, pobj.PRI_TAX_Id, true).TAX_TaxRate;
            }

            pobj.FillPricelistTaxData(dco.Delivery.DEL_CUS_Id);
        }

        /// <summary>
        /// Keeps automatic price items in step with the delivery options. With saved prices only
        /// unsaved option items are dropped. With a delivery manual price, option items that are
        /// not invoice-closed or saved, plus their sub items, are dropped. Otherwise each option's
        /// calculation decides whether its item is kept, revived, created or repointed. Any
        /// exception is logged and makes the result false, which stops CalculateRemainingPrices.
        /// </summary>
        private bool CreateDeliveryOptionPriceItems(Delivery del)
        {
            DeliveryDeliveryOption ddo;
            PriceItem pit = null;
            List<PriceObject> tmpprices = new List<PriceObject>();
            var itemsToDelete = new List<PriceItem>();
            int PCC_Id = 0;
            try
            {
                // Items with PIT_Id 0 have not been saved, so option items that were already saved
                // survive.
                if (del.UseSavedPrice)
                {
                    // Delete any price item that is based on a deliveryOption that has been removed.
                    itemsToDelete.AddRange(del.PriceItems.ActiveItems.Where(p => p.PIT_Automatic && p.PIT_DEO_Id != 0 && p.PIT_Id == 0));
                }
                else if (del.DEL_ManualPrice != null)
                {
                    // Delete any price item that is based on a deliveryOption that are not invoiced or edited manually.
                    itemsToDelete.AddRange(del.PriceItems.ActiveItems.Where(p => p.PIT_Automatic && p.PIT_DEO_Id != 0 && !p.InvoiceClosed && !p.UseSavedPrice));
                    // This second query adds items that belong to an item already chosen, matched
                    // by MainPriceItemGuid against its tmpGuid or by PIT_PIT_Id against its id.
                    // Invoice-closed and saved items are again left alone.
                    itemsToDelete.AddRange(del.PriceItems.ActiveItems.Where(p =>
                                                                                itemsToDelete.Any(d =>
                                                                                                    (d.tmpGuid == p.MainPriceItemGuid)
                                                                                                    || p.PIT_PIT_Id != 0 && p.PIT_PIT_Id == d.PIT_Id)
                                                                                && !p.InvoiceClosed
                                                                                && !p.UseSavedPrice));
                }
                else
                {
                    // ServiceTimeDelta
                    for (int i1 = 0; i1 < del.DeliveryOptions.Count; i1++)
                    {
                        // Reset for each option, so a deleted option, or one without a price row,
                        // keeps PCC_Id 0.
                        PCC_Id = 0;
                        ddo = del.DeliveryOptions[i1];
                        // Get Info
                        if (!ddo.Delete)
                        {
                            DataSet ds = _priceDataSource.GetDeliveryOptionPrice(del.OFF_Id, del.DEL_PLI_Id, ddo.DDO_DEO_Id);

                            if (!Util.DataSetEmpty(ds))
                            {
                                DataRow dr = ds.Tables[0].Rows[0];

                                // Only the first row of the first table is read.
                                PCC_Id = Util.CheckForNullInteger(dr["DOP_PCC_Id"]);
                            }
                        }

                        // Items are matched by option id among all price items, including ones
                        // already flagged Delete, and the first match is used.
                        if (del.PriceItems.Any(p => p.PIT_Automatic && p.PIT_DEO_Id == ddo.DDO_DEO_Id))
                        {
                            pit = del.PriceItems.First(p => p.PIT_Automatic && p.PIT_DEO_Id == ddo.DDO_DEO_Id);
                        }
                        else
                        {
                            pit = null;
                        }

                        if (pit != null)
                        {
                            if (pit.InvoiceClosed || pit.UseSavedPrice)
                            {
                                // Invoice-closed and saved items are never changed, replaced or
                                // moved.
                                continue;
                            }

                            if (ddo.Delete || PCC_Id == 0)
                            {
                                // Delete PriceItem if DeliveryOption don't add any price,or if the price added
                                // should not be added because of some requirement/condition made when adding the option to the order.
                                pit.IgnorePriceDataChanged = true;
                                del.PriceItems.RemoveSubItems(pit);
                                pit.IgnorePriceDataChanged = false;
                                pit.Delete = true;
                            }
                            else if (!ddo.Delete && pit.Delete)
                            {
                                // A surviving option brings back an item flagged Delete. Sub items
                                // are checked only when the calculation is unchanged; a changed
                                // one goes through the repoint below.
                                pit.IgnorePriceDataChanged = true;
                                pit.Delete = false;
                                if (pit.PIT_PCC_Id == PCC_Id)
                                {
                                    del.CheckAddRemovePriceItemSubItems(pit);
                                }
                                pit.IgnorePriceDataChanged = false;
                            }

                            if (pit.PriceCollectionCalculation != null)
                            {
                                if (pit.PriceCollectionCalculation.PCC_ServiceTimeFirstStopSeconds != null
                                    || pit.PriceCollectionCalculation.PCC_ServiceTimeAdditionalStopSeconds != null
                                    )
                                {
                                    // Items whose calculation defines service time for the first
                                    // or additional stops are marked with ServiceTimeDataChanged.
                                    pit.ServiceTimeDataChanged = true;
                                }
                            }
                        }

                        // Create PriceItem
                        if (PCC_Id != 0)
                        {
                            // A missing item also takes this branch, because pit?.PIT_PCC_Id is
                            // then null, and null differs from any id. New items are added to
                            // del.PriceItems straight away with the option id; existing ones are
                            // repointed to the new calculation.
                            if (pit?.PIT_PCC_Id != PCC_Id)
                            {
                                if (pit == null)
                                {
                                    pit = _dataPriceItemFactory.Create(del, null, null);
                                    pit.OFF_Id = del.OFF_Id;
                                    pit.Delivery = del;
                                    pit.IgnorePriceDataChanged = true;
                                    del.PriceItems.Add(pit, false);
                                    pit.IgnorePriceDataChanged = false;
                                    pit.PIT_DEO_Id = ddo.DDO_DEO_Id;
                                }
                                pit.PreventDataChangedEvents = true;
                                pit.IgnoreUpdatePccData = true;
                                pit.PIT_PCC_Id = PCC_Id;
                                pit.PIT_Automatic = true;
                                pit.UpdatePccIdChanged(true);
                                pit.IgnoreUpdatePccData = false;
                                pit.PreventDataChangedEvents = false;
                                pit.PIT_PIY_Id = PIY_PriceItemType.AddToCalculatedPrice;
                            }
                        }
                        if (pit != null)
                        {
                            // Items that do not use the main price are moved to the position of
                            // the last automatic UseCalculatedPrice item, and only forwards. With
                            // [O, A1, A2], O moves from 0 to 2, giving [A1, A2, O]; with [A1, A2,
                            // O] nothing moves.
                            if (!pit.Delete && !pit.PriceCollectionCalculation.PCC_UseMainPrice)
                            {
                                if (del.PriceItems.ActiveItems.Any(p => p.PIT_Automatic && p.PIT_PIY_Id == PIY_PriceItemType.UseCalculatedPrice))
                                {
                                    int distance = del.PriceItems.IndexOf(pit);
                                    var last = del.PriceItems.LastOrDefault(p => !p.Delete && p.IsActive && p.PIT_Automatic && p.PIT_PIY_Id == PIY_PriceItemType.UseCalculatedPrice);
                                    if (last != null)
                                    {
                                        int nextIndex = del.PriceItems.IndexOf(last);
                                    
                                        if(distance < nextIndex)
                                        {
                                            del.PriceItems.Move(distance, nextIndex);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Deletions are applied only after the queries above have run over the list.
                foreach (PriceItem p in itemsToDelete)
                {
                    p.Delete = true;
                }
            }
            catch (Exception exc)
            {
                _cyritiaLogger.LogError(exc, "");
                return false;
            }
            return true;
        }

        private bool CalculateFuelExtraPrices(DeliveryCorrection dco, List<PriceObject> prices)
        {
            List<PriceObject> tmpprices;
            // Either flag skips the extras and still counts as success.
            if (dco.DCO_NoFuelExtra || dco.Delivery.DEL_NoFuelExtra)
            {
                return true;
            }
            try
            {
                var rates = _priceUtil.GetCustomerFuelExtraRates(dco.OFF_Id, dco.Delivery.DEL_CUS_Id, dco.Delivery.DEL_PLI_Id, dco.Delivery.DEL_PST_Id, dco.Delivery.DEL_PVT_Id, dco.Delivery.StartAddress.ADR_COU_Id, dco.Delivery.EndAddress.ADR_COU_Id, dco.Delivery.DEL_OrderDate);
                // Null rates mean failure, while an empty set means there is nothing to add and
                // counts as success.
                if (rates == null)
                {
                    return false;
                }
                if (rates.Count == 0)
                {
                    return true;
                }
                // New rows are linked to the correction and appended to the same list they were
                // built from, after the helper has returned.
                tmpprices = _priceUtilHelper.CreateFuelExtraPrices(rates, prices, true, false, true);
                foreach (PriceObject p in tmpprices)
                {
                    p.PRI_DCO_Id = dco.DCO_Id;
                    prices.Add(p);
                }
            }
            catch (Exception exc)
            {
                _cyritiaLogger.LogError(exc, "");
                return false;
            }
            return true;
        }

        private bool CalculateFuelExtraPrices(AddService pas, List<PriceObject> prices)
        {
            Dictionary<int, decimal> rates;
            List<PriceObject> tmpprices;
            bool dontUseWeightOrVolume = false;
            // PAS_NoFuelExtra overrides the delivery: true always skips, false prices extras even
            // when the delivery has DEL_NoFuelExtra, and null follows the delivery.
            if ((pas.Delivery.DEL_NoFuelExtra && pas.PAS_NoFuelExtra == null) || pas.PAS_NoFuelExtra == true)
            {
                return true;
            }
            try
            {
                // Force Override for Drivers.
                if (pas.PAS_NoFuelExtra != null)
                {
                    // Reaching here with a non-null value means PAS_NoFuelExtra is false, and only
                    // then is dontUseWeightOrVolume passed as true.
                    dontUseWeightOrVolume = true;
                }
                rates = _priceUtil.GetCustomerFuelExtraRates(pas.OFF_Id, pas.Delivery.DEL_CUS_Id, pas.Delivery.DEL_PLI_Id, pas.Delivery.DEL_PST_Id, pas.Delivery.DEL_PVT_Id, pas.Delivery.StartAddress.ADR_COU_Id, pas.Delivery.EndAddress.ADR_COU_Id, pas.Delivery.DEL_OrderDate, dontUseWeightOrVolume);
                if (rates == null)
                {
                    return false;
                }
                if (rates.Count == 0)
                {
                    return true;
                }
                tmpprices = _priceUtilHelper.CreateFuelExtraPrices(rates, prices, false, false, false);
                foreach (PriceObject p in tmpprices)
                {
                    p.PRI_PAS_Id = pas.PAS_Id;
                    // Each extra is linked to the add service by its id and by its tmpGuid.
                    p.targetGUID = pas.tmpGuid.ToString();
                    prices.Add(p);
                }
            }
            catch (System.Exception exc)
            {
                _cyritiaLogger.LogError(exc, "");
                return false;
            }
            return true;
        }

        private bool CalculateFuelExtraPrices(PriceItem pit, List<PriceObject> prices)
        {
            List<PriceObject> tmpprices;
            // The delivery flag and the item flag each skip the extras on their own.
            if (pit.Delivery.DEL_NoFuelExtra)
            {
                return true;
            }
            if (pit.PIT_NoFuelExtra)
            {
                return true;
            }
            try
            {
                var rates = _priceUtil.GetCustomerFuelExtraRates(pit.OFF_Id, pit.Delivery.DEL_CUS_Id, pit.Delivery.DEL_PLI_Id, pit.Delivery.DEL_PST_Id, pit.Delivery.DEL_PVT_Id, pit.Delivery.StartAddress.ADR_COU_Id, pit.Delivery.EndAddress.ADR_COU_Id, pit.Delivery.DEL_OrderDate);
                if (rates == null)
                {
                    return false;
                }
                if (rates.Count == 0)
                {
                    return true;
                }

                //Add the rates to the prices list.
                tmpprices = _priceUtilHelper.CreateFuelExtraPrices(rates, prices, false, false, false);

                //Fill and add the rates to the prices list.
                foreach (PriceObject p in tmpprices)
                {
                    p.PRI_PIT_Id = pit.PIT_Id;
                    // Extras carry the item's id, its calculation id in tmp_PCC_Id, and its
                    // tmpGuid as targetGUID.
                    p.tmp_PCC_Id = pit.PIT_PCC_Id;
                    p.targetGUID = pit.tmpGuid.ToString();
                    prices.Add(p);
                }

            }
            catch (System.Exception exc)
            {
                _cyritiaLogger.LogError(exc, "");
                return false;
            }
            return true;
        }

        private bool CalculateFuelExtraPrices(Delivery del)
        {
            Dictionary<int, decimal> rates;
            if (del.DEL_NoFuelExtra)
            {
                //No Fuel extra
                ActionLog.Pricing.AddLogEntry("No fuel extra set for order: skip Fuel Extras");
                return true;
            }
            try
            {
                ActionLog.Pricing.AddLogEntry("Applying fuel extra");
                rates = _priceUtil.GetCustomerFuelExtraRates(del.OFF_Id, del.DEL_CUS_Id, del.DEL_PLI_Id, del.DEL_PST_Id, del.DEL_PVT_Id, del.StartAddress.ADR_COU_Id, del.EndAddress.ADR_COU_Id, del.DEL_OrderDate);
                if (rates == null)
                {
                    return false;
                }
                if (rates.Count == 0)
                {
                    return true;
                }
                // The helper is given _priceObjects, and its result is appended only after it has
                // returned a complete list, so the list is not changed while the helper reads it.
                _priceObjects.AddRange(_priceUtilHelper.CreateFuelExtraPrices(rates, _priceObjects, false, false, true));
            }
            catch (System.Exception exc)
            {
                _cyritiaLogger.LogError(exc, "");
                return false;
            }
            return true;
        }

        private bool CalculateCurrencyExtraPrices(DeliveryCorrection dco, List<PriceObject> prices)
        {
            // Either the correction flag or the delivery flag skips currency extras; null rates
            // fail and empty rates succeed with nothing added.
            if (dco.DCO_NoCurrencyExtra || dco.Delivery.DEL_NoCurrencyExtra)
            {
                return true;
            }
            try
            {
                var rates = _priceUtil.GetCustomerCurrencyExtraRates(dco.OFF_Id, dco.Delivery.DEL_CUS_Id, dco.Delivery.DEL_PLI_Id, dco.Delivery.DEL_PST_Id, dco.Delivery.DEL_PVT_Id, dco.Delivery.StartAddress.ADR_COU_Id, dco.Delivery.EndAddress.ADR_COU_Id, dco.Delivery.DEL_OrderDate);
                if (rates == null)
                {
                    return false;
                }
                if (rates.Count == 0)
                {
                    return true;
                }
                var tmpprices = _priceUtilHelper.CreateCurrencyExtraPrices(rates, prices, true, false, true);
                foreach (PriceObject p in tmpprices)
                {
                    p.PRI_DCO_Id = dco.DCO_Id;
                    prices.Add(p);
                }
            }
            catch (Exception exc)
            {
                _cyritiaLogger.LogError(exc, "");
                return false;
            }
            return true;
        }

        private bool CalculateCurrencyExtraPrices(AddService pas, List<PriceObject> prices)
        {
            // Same override rule as for fuel extras: PAS_NoCurrencyExtra true skips, false charges
            // extras despite the delivery flag, and null follows the delivery.
            if ((pas.Delivery.DEL_NoCurrencyExtra && pas.PAS_NoCurrencyExtra == null) || pas.PAS_NoCurrencyExtra == true)
            {
                return true;
            }
            try
            {
                bool dontUseWeightOrVolume = false;
                if (pas.PAS_NoCurrencyExtra != null)
                {
                    dontUseWeightOrVolume = true;
                }

                var rates = _priceUtil.GetCustomerCurrencyExtraRates(pas.OFF_Id, pas.Delivery.DEL_CUS_Id, pas.Delivery.DEL_PLI_Id, pas.Delivery.DEL_PST_Id, pas.Delivery.DEL_PVT_Id, pas.Delivery.StartAddress.ADR_COU_Id, pas.Delivery.EndAddress.ADR_COU_Id, pas.Delivery.DEL_OrderDate, dontUseWeightOrVolume);
                if (rates == null)
                {
                    return false;
                }
                if (rates.Count == 0)
                {
                    return true;
                }
                var tmpprices = _priceUtilHelper.CreateCurrencyExtraPrices(rates, prices, false, false, false);
                foreach (PriceObject p in tmpprices)
                {
                    p.PRI_PAS_Id = pas.PAS_Id;
                    p.targetGUID = pas.tmpGuid.ToString();
                    prices.Add(p);
                }
            }
            catch (Exception exc)
            {
                _cyritiaLogger.LogError(exc, "");
                return false;
            }
            return true;
        }

        private bool CalculateCurrencyExtraPrices(PriceItem pit, List<PriceObject> prices)
        {
            // The delivery flag and the item flag each skip currency extras on their own.
            if (pit.Delivery.DEL_NoCurrencyExtra)
            {
                return true;
            }
            if (pit.PIT_NoCurrencyExtra)
            {
                return true;
            }
            try
            {
                Dictionary<int, decimal> rates;
                rates = _priceUtil.GetCustomerCurrencyExtraRates(pit.OFF_Id, pit.Delivery.DEL_CUS_Id, pit.Delivery.DEL_PLI_Id, pit.Delivery.DEL_PST_Id, pit.Delivery.DEL_PVT_Id, pit.Delivery.StartAddress.ADR_COU_Id, pit.Delivery.EndAddress.ADR_COU_Id, pit.Delivery.DEL_OrderDate);
                if (rates == null)
                {
                    return false;
                }
                if (rates.Count == 0)
                {
                    return true;
                }
                var tmpprices = _priceUtilHelper.CreateCurrencyExtraPrices(rates, prices, false, false, false);
                foreach (PriceObject p in tmpprices)
                {
                    p.PRI_PIT_Id = pit.PIT_Id;
                    p.targetGUID = pit.tmpGuid.ToString();
                    prices.Add(p);
                }
            }
            catch (Exception exc)
            {
                _cyritiaLogger.LogError(exc, "");
                return false;
            }
            return true;
        }

        private bool CalculateCurrencyExtraPrices(Delivery del)
        {
            Dictionary<int, decimal> rates;
            if (del.DEL_NoCurrencyExtra)
            {
                //No Currency extra
                ActionLog.Pricing.AddLogEntry("No Currency extra set for order: skip Currency Extras");
                return true;
            }
            try
            {
                ActionLog.Pricing.AddLogEntry("Applying Currency extra");
                rates = _priceUtil.GetCustomerCurrencyExtraRates(del.OFF_Id, del.DEL_CUS_Id, del.DEL_PLI_Id, del.DEL_PST_Id, del.DEL_PVT_Id, del.StartAddress.ADR_COU_Id, del.EndAddress.ADR_COU_Id, del.DEL_OrderDate);
                if (rates == null)
                {
                    return false;
                }
                if (rates.Count == 0)
                {
                    return true;
                }
                // As with fuel extras, the returned list is complete before it is appended to the
                // list it was built from.
                _priceObjects.AddRange(_priceUtilHelper.CreateCurrencyExtraPrices(rates, _priceObjects, false, false, true));
            }
            catch (Exception exc)
            {
                _cyritiaLogger.LogError(exc, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Add any manual set price from sale/PO.
        /// </summary>
        /// <param name="del"></param>
        /// <returns></returns>
        private bool CalculateShipmentManualPrices(Delivery del)
        {
            PriceObject pri = null;
            try
            {
                // Each shipment not flagged Delete that has a customer manual price becomes one
                // Free Shipment row; trashed shipments are included here. Its price list and
                // standard price both equal the manual value in the office currency. Other ids are
                // filled later by CompletePriceObject, and off-time passes over Free rows.
                foreach (var shi in del.Shipments)
                {
                    if (!shi.Delete)
                    {
                        if (shi.SHI_CustomerManualPrice.HasValue)
                        {
                            pri = _pricePriceObjectFactory.Create();
                            pri.PRI_PMO_Id = PMO_PriceMode.Free;
                            pri.PRI_PPT_Id = PPT_PricePriceType.Shipment;
                            pri.PRI_RPC_Id = RPC_ResourcePriceCopyMode.NoCopy;
                            pri.PRI_Price_Pricelist = shi.SHI_CustomerManualPrice.Value;
                            pri.PRI_CUR_Id_Pricelist = _cache.Offices.GetSingle(shi.OFF_Id).OFF_CUR_Id;

                            pri.PRI_Price_Standard = shi.SHI_CustomerManualPrice.Value;
                            pri.PRI_CUR_Id_Standard = _cache.Offices.GetSingle(shi.OFF_Id).OFF_CUR_Id;

                            // targetGUID links the row to its shipment.
                            pri.targetGUID = shi.tmpGuid.ToString();
                            _priceObjects.Add(pri);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                _cyritiaLogger.LogError(exc, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the discounts that apply to the customer and its price list chain, in priority
        /// order: customer-specific first, then the customer category, then generic ones. Within
        /// each group, nearer price lists come first, then lower PDI_Order. Callers stop at the
        /// first discount that TryApplyDiscount reports as used.
        /// </summary>
        private List<PriceDiscount> GetDiscounts(int OFF_Id, int PLI_Id, int CUS_Id)
        {
            PriceList pl = _cache.PriceLists.GetSingle(OFF_Id, PLI_Id, true);
            int level = 0;
            Dictionary<int, int> levels = new Dictionary<int, int>();
            // Walks from the price list up through its parents and records each list's distance.
            // For list 10 whose parent is 7, and whose grandparent id is 0, levels become {10: 0,
            // 7: 1}. The ContainsKey check stops a loop in the parent chain, and a list the cache
            // does not return ends the walk.
            while (pl != null && !levels.ContainsKey(pl.PLI_Id))
            {
                levels.Add(pl.PLI_Id, level);
                if (pl.PLI_PLI_Id_Parent != 0)
                {
                    pl = _cache.PriceLists.GetSingle(OFF_Id, pl.PLI_PLI_Id_Parent, true);
                }
                else
                {
                    pl = null;
                }
                level++;
            }
            var rightCust = new List<(int level, PriceDiscount d)>();
            var rightCuc = new List<(int level, PriceDiscount d)>();
            var rightAll = new List<(int level, PriceDiscount d)>();
            int CUC_Id = _cache.Customers.GetSingle(OFF_Id, CUS_Id, true).CUS_CUC_Id;
            if (CUC_Id == 0)
            {
                // A customer without a category falls back to the office's category.
                CUC_Id = _cache.Offices.GetSingle(OFF_Id).OFF_CUC_Id;
            }

            foreach (PriceDiscount d in _cache.PriceDiscounts.GetAll(OFF_Id))
            {
                //Make sure shuch price list exist.
                if (levels.ContainsKey(d.PDI_PLI_Id))
                {
                    // A discount for another customer that has a matching category still lands in
                    // the category group. One for another customer with category 0, or with a
                    // non-matching category, is ignored.
                    if (d.PDI_CUS_Id == CUS_Id)
                    {
                        rightCust.Add((levels[d.PDI_PLI_Id], d));
                    }
                    else if (d.PDI_CUC_Id != 0 && d.PDI_CUC_Id == CUC_Id)
                    {
                        rightCuc.Add((levels[d.PDI_PLI_Id], d));
                    }
                    else if (d.PDI_CUS_Id == 0 && d.PDI_CUC_Id == 0)
                    {
                        rightAll.Add((levels[d.PDI_PLI_Id], d));
                    }
                }
            }

            var p1 = rightCust.OrderBy(x => x.level).ThenBy(x => x.d.PDI_Order);
            var p2 = rightCuc.OrderBy(x => x.level).ThenBy(x => x.d.PDI_Order);
            var p3 = rightAll.OrderBy(x => x.level).ThenBy(x => x.d.PDI_Order);
            var disList = new List<PriceDiscount>();
            foreach (var vv in p1)
            {
                disList.Add(vv.d);
            }
            foreach (var vv in p2)
            {
                disList.Add(vv.d);
            }
            foreach (var vv in p3)
            {
                disList.Add(vv.d);
            }
            return disList;
        }

        /// <summary>
        /// Applies manual edits, the delivery manual factor or price list discounts, and then
        /// kickback, to one item's rows in place. Manual edits win over the delivery factor. Price
        /// list discounts are skipped when the delivery has a manual factor or the item is
        /// UsePlusAndMinus.
        /// </summary>
        private void ApplyPriceItemDiscount(int PCO_Id, PriceItem pit, List<PriceObject> prices, decimal priceFactor = 1)
        {
            int maxValue = 100;
            // Trashed deliveries get no item discounts at all.
            if (pit.Delivery.DEL_Trashed)
            {
                return;
            }
            pit.IgnorePriceDataChanged = true;


            //Discounts From Order Window
            if (pit.PIT_ManualEditDiscountFactor || pit.PIT_ManualEditDiscountAmount)
            {
                // A manual factor is a percentage of each row's price. With a factor of 10 and a
                // price of 200, the row gets a discount of -20 and a price of 180, and
                // PIT_DiscountAmount becomes 20; with several rows it ends with the last row's
                // amount. The amount flag is cleared so the factor stays the edited value.
                if (pit.PIT_ManualEditDiscountFactor && pit.PIT_DiscountFactor != null)
                {
                    foreach (PriceObject po in prices)
                    {
                        if (!po.tmp_ExemptFromDiscount)
                        {
                            //calculate the discount line and apply it and the discount factor
                            po.PRI_Discount_Pricelist = -po.PRI_Price_Pricelist * (pit.PIT_DiscountFactor.Value / 100);
                            po.PRI_Price_Pricelist += po.PRI_Discount_Pricelist;
                            if (!po.tmp_ExemptFromDiscountResource)
                            {
                                po.PRI_ResourceValue_Pricelist = po.PRI_ResourceValue_Pricelist - (po.PRI_ResourceValue_Pricelist * (pit.PIT_DiscountFactor.Value / 100));
                            }

                            //apply the discount amount to the price item (to save in the window)
                            pit.PIT_DiscountAmount = -po.PRI_Discount_Pricelist;
                            pit.PIT_ManualEditDiscountAmount = false;
                        }
                    }
                }
                else if (pit.PIT_ManualEditDiscountAmount && pit.PIT_DiscountAmount != null)
                {
                    foreach (PriceObject po in prices)
                    {
                        if (!po.tmp_ExemptFromDiscount)
                        {
                            //we need to know how much we are removing in terms of a factor (percentage)
                            //so that we can apply it to the resource value.
                            decimal discountFactor = pit.PIT_DiscountAmount.Value / po.PRI_Price_Pricelist;

                            //apply the discount to the price lines
                            if (!po.tmp_ExemptFromDiscountResource)
                            {
                                // A resource value equal to the price loses the same amount; any
                                // other resource value loses the rounded share.
                                if (po.PRI_ResourceValue_Pricelist == po.PRI_Price_Pricelist)
                                {
                                    po.PRI_ResourceValue_Pricelist -= pit.PIT_DiscountAmount.Value;

                                }
                                else
                                {
                                    po.PRI_ResourceValue_Pricelist -= Math.Round(po.PRI_ResourceValue_Pricelist * discountFactor, 2);
                                }
                                
                            }
                            po.PRI_Discount_Pricelist = -pit.PIT_DiscountAmount.Value;
                            po.PRI_Price_Pricelist -= pit.PIT_DiscountAmount.Value;

                            //apply the discount factor to the price item (to save in the window)
                            pit.PIT_DiscountFactor = Math.Round(discountFactor * 100, 2);
                        }
                    }
                }
            }
            else
            {
                // Automatic service items follow the delivery's manual factor. Other items without
                // manual edits have their discount fields cleared.
                if (pit.Delivery.DEL_ManualDiscountFactor != null && pit.AutomaticService)
                {
                    TryApplyManualDiscount(pit.Delivery, pit, pit.tmpGuid.ToString(), prices);
                }
                else
                {
                    pit.PIT_DiscountAmount = null;
                    pit.PIT_DiscountFactor = null;
                }
            }

            List<PriceDiscount> dis = GetDiscounts(pit.OFF_Id, pit.Delivery.DEL_PLI_Id, pit.Delivery.DEL_CUS_Id);

            if (pit.Delivery.DEL_ManualDiscountFactor == null && pit.PIT_PIY_Id != PIY_PriceItemType.UsePlusAndMinus)
            {
                //Price Item Discounts From PriceList, cannot be applied if pit has Auto Editet Discounts.
                if ((!pit.PIT_ManualEditDiscountAmount && !pit.PIT_ManualEditDiscountFactor) || 
                    (!pit.PIT_ManualEditKickBackAmount && !pit.PIT_ManualEditKickBackFactor))
                {
                    // List discounts are still tried when only one of the two pairs, discount or
                    // kickback, was edited by hand; they are skipped only when both pairs are
                    // edited.
                    ActionLog.Pricing.AddLogEntry($"Applying price item discounts - {dis.Count.ToString()} to consider");

                    foreach (PriceDiscount d in dis)
                    {
                        ActionLog.Pricing.AddLogEntry($"... considering price item discount {d.Name} from price list {d.PriceList?.PLI_Name}.    {d.ToString()}");
                        // The first discount reported as used ends the search. Discounts filtered
                        // by calculation or shipment type never report used, so several of those
                        // can apply.
                        if (TryApplyDiscount(PPT_PricePriceType.PriceItem, PCO_Id, pit.tmpGuid.ToString(), d, pit.Delivery, pit, prices, 1))
                        {
                            break;
                        }
                    }
                }
            }

            //Pit KickBack---
            // remove previous value if not manually editing
            if (!pit.PIT_ManualEditKickBackFactor && !pit.PIT_ManualEditKickBackAmount)
            {
                // Kickback values from an earlier run are cleared unless one was edited by hand.
                pit.PIT_KickBackAmount = null;
                pit.PIT_KickBackFactor = null;
            }
            else
            {
                if (pit.PIT_ManualEditKickBackFactor && pit.PIT_KickBackFactor != null)
                {
                    foreach (PriceObject po in prices)
                    {
                        if (!po.tmp_ExemptFromDiscount)
                        {
                            // The item's kickback factor is a percentage. At 5 percent on a price
                            // of 180 the kickback is 9 and the resource value drops by 9;
                            // PIT_KickBackAmount keeps the last row's value.
                            po.PRI_KickBack_Pricelist = (po.PRI_Price_Pricelist * pit.PIT_KickBackFactor.Value) / maxValue;
                            if (!po.tmp_ExemptFromDiscountResource)
                            {
                                po.PRI_ResourceValue_Pricelist -= po.PRI_KickBack_Pricelist;
                            }
                            pit.PIT_KickBackAmount = po.PRI_KickBack_Pricelist;
                        }
                    }
                }
                else if (pit.PIT_ManualEditKickBackAmount && pit.PIT_KickBackAmount != null)
                {
                    foreach (PriceObject po in prices)
                    {
                        if (!po.tmp_ExemptFromDiscount)
                        {
                            // A manual kickback amount is set in full on every non-exempt row.
                            po.PRI_KickBack_Pricelist = (decimal)pit.PIT_KickBackAmount;
                            if (!po.tmp_ExemptFromDiscountResource)
                            {
                                po.PRI_ResourceValue_Pricelist -= po.PRI_KickBack_Pricelist;
                            }
                        }
                    }
                }
            }

            pit.IgnorePriceDataChanged = false;
        }

        /// <summary>
        /// A delivery manual factor is applied to the add service's rows and replaces list
        /// discounts. Otherwise, list discounts with no PDI_PAT_Id or a matching one are tried, and
        /// PAS_Quantity scales the fixed price and adjustment rows.
        /// </summary>
        private void ApplyAddServiceDiscount(AddService pas, List<PriceObject> prices)
        {
            if (pas.Delivery.DEL_Trashed)
            {
                return;
            }

            // Manual Discount
            if (pas.Delivery.DEL_ManualDiscountFactor != null)
            {
                TryApplyManualDiscount(pas.Delivery, null, pas.tmpGuid.ToString(), prices);
                return;
            }
            var dis = GetDiscounts(pas.OFF_Id, pas.Delivery.DEL_PLI_Id, pas.Delivery.DEL_CUS_Id);

            ActionLog.Pricing.AddLogEntry($"Applying add service discounts - {dis.Count.ToString()} to consider");

            foreach (var d in dis)
            {
                ActionLog.Pricing.AddLogEntry($"... considering add service discount {d.Name} from price list {d.PriceList?.PLI_Name}.    {d.ToString()}");

                if (d.PDI_PAT_Id == 0 || d.PDI_PAT_Id == pas.PAS_PAT_Id)
                {
                    if (TryApplyDiscount(PPT_PricePriceType.AddService, 0, pas.tmpGuid.ToString(), d, pas.Delivery, null, prices, pas.PAS_Quantity))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Expense discounts ignore the delivery manual factor. List discounts with no PDI_PET_Id,
        /// or with the expense's type, are tried with quantity 1.
        /// </summary>
        private void ApplyExpenseDiscount(Expense pex, List<PriceObject> prices)
        {
            if (pex.Delivery.DEL_Trashed)
            {
                return;
            }

            var dis = GetDiscounts(pex.OFF_Id, pex.Delivery.DEL_PLI_Id, pex.Delivery.DEL_CUS_Id);

            ActionLog.Pricing.AddLogEntry($"Applying expense discounts - {dis.Count.ToString()} to consider");

            foreach (var d in dis)
            {
                ActionLog.Pricing.AddLogEntry($"... considering expense discount {d.Name} from price list {d.PriceList?.PLI_Name}.    {d.ToString()}");

                if (d.PDI_PET_Id == 0 || d.PDI_PET_Id == pex.PEX_PET_Id)
                {
                    if (TryApplyDiscount(PPT_PricePriceType.Expense, 0, pex.tmpGuid.ToString(), d, pex.Delivery, null, prices, 1))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Works on _priceObjects at delivery level. A manual factor applies to all rows through
        /// the empty guid, a delivery manual price gets no discounts, and otherwise list discounts
        /// are tried until one reports used.
        /// </summary>
        internal void ApplyDeliveryDiscount(int CUS_Id, int PCO_Id, Delivery del)
        {
            if (del.DEL_Trashed)
            {
                return;
            }
            // If Manual Discount Used
            if (del.DEL_ManualDiscountFactor != null)
            {
                TryApplyManualDiscount(del, null, String.Empty, _priceObjects);
                return;
            }

            if (del.DEL_ManualPrice == null)
            {
                var dis = GetDiscounts(del.OFF_Id, del.DEL_PLI_Id, del.DEL_CUS_Id);

                ActionLog.Pricing.AddLogEntry($"Applying delivery discounts - {dis.Count.ToString()} to consider");
                foreach (var d in dis)
                {
                    ActionLog.Pricing.AddLogEntry($"... considering delivery discount {d.Name} from price list {d.PriceList?.PLI_Name}.    {d.ToString()}");

                    if (TryApplyDiscount(PPT_PricePriceType.Delivery, PCO_Id, String.Empty, d, del, null, _priceObjects, 1))
                    {
                        break;
                    }
                }
            }
            else
            {
                ActionLog.Pricing.AddLogEntry("No discounts for manual price");
            }
        }

        /// <summary>
        /// DEL_ManualDiscountFactor is a fraction of the price. With 0.15 on a price of 200, the
        /// discount is -30 and the price becomes 170, and an item shows PIT_DiscountFactor 15 and
        /// PIT_DiscountAmount 30. Extra rows are skipped, and exempt rows are skipped except Free
        /// delivery rows. An empty guid matches every row; any other guid matches only rows with
        /// that targetGUID.
        /// </summary>
        private static void TryApplyManualDiscount(Delivery del, PriceItem pit, string tmpGuid, List<PriceObject> prices)
        {

            int maxvalue = 100;
            ActionLog.Pricing.AddLogEntry($"Applying manual discount");

            foreach (PriceObject d in prices)
            {
                //Exempt Tax, Extra Priceobjects
                if (d.PRI_PPT_Id != PPT_PricePriceType.Extra)
                {
                    //No Discount on Resource or Tax.
                    if (!d.tmp_ExemptFromDiscount || (d.PRI_PMO_Id == PMO_PriceMode.Free && d.PRI_PPT_Id == PPT_PricePriceType.Delivery))
                    {
                        if (tmpGuid.Length <= 0 || d.targetGUID == tmpGuid)
                        {
                            // without merger
                            if (d.ResourceValueExplicitlySet && !d.tmp_ExemptFromDiscountResource)
                            {
                                // The resource value shrinks by the same fraction only when it was
                                // set explicitly and is not exempt.
                                d.PRI_ResourceValue_Pricelist -= d.PRI_ResourceValue_Pricelist * Util.CheckForNullDecimal(del.DEL_ManualDiscountFactor);
                            }
                            else if (!d.ResourceValueExplicitlySet && d.tmp_ExemptFromDiscountResource)
                            {
                                d.PRI_ResourceValue_Pricelist = d.PRI_ResourceValue_Pricelist;
                            }

                            d.PRI_Discount_Pricelist = -d.PRI_Price_Pricelist * Util.CheckForNullDecimal(del.DEL_ManualDiscountFactor);
                            // Subtracting the negated discount adds the negative discount, which
                            // lowers the price.
                            d.PRI_Price_Pricelist = d.PRI_Price_Pricelist - -d.PRI_Discount_Pricelist;
                            if (pit != null)
                            {
                                pit.PIT_DiscountFactor = (pit.Delivery.DEL_ManualDiscountFactor * maxvalue);
                                pit.PIT_DiscountAmount = -d.PRI_Discount_Pricelist;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tries one price discount on the rows and reports whether it was used. It filters by
        /// collection, price price type and delivery conditions. It then either changes row prices
        /// by a factor or an adjustment, replaces them with a fixed price row, or adds an
        /// adjustment row. After that it applies kickback and, for calls without an item, driver
        /// extra. Discounts limited to a shipment type or a calculation always return false, so the
        /// caller keeps looking.
        /// </summary>
        private bool TryApplyDiscount(PPT_PricePriceType PPT_Id, int PCO_Id, string tmpGuid, PriceDiscount d, Delivery del, PriceItem pit, List<PriceObject> prices, decimal quantity)
        {
            PriceObject pri = null;
            STY_ShipmentType STY_Id;
            int PCC_Id;
            int count = 0;
            bool responsibleForFuel = false;

            // Different PriceCollection
            if (d.PDI_PCC_Id == 0 && PCO_Id != 0 && d.PDI_PCO_Id != 0 && d.PDI_PCO_Id != PCO_Id)
            {
                // A discount tied to another collection is skipped, unless it targets a
                // calculation or this call has PCO_Id 0.
                return false;
            }
            if (pit != null)
            {
                // Automatic service items are treated as delivery discounts.
                if (pit.AutomaticService)
                {
                    PPT_Id = PPT_PricePriceType.Delivery;
                }
            }

            // The discount's price price type must equal the type being treated.
            if (d.PDI_PPT_Id != (int)PPT_Id)
            {
                return false;
            }
            if (!CheckDiscountConditionsForDelivery(d, del))
            {
                return false;
            }

            // Delivery discounts filter rows by the discount's shipment type and calculation.
            // Price item discounts filter only by calculation, and add service and expense
            // discounts by neither.
            if (PPT_Id == PPT_PricePriceType.Delivery)
            {
                STY_Id = (STY_ShipmentType)d.PDI_STY_Id;
                PCC_Id = d.PDI_PCC_Id;
            }
            else
            {
                STY_Id = STY_ShipmentType.All;
                if (PPT_Id == PPT_PricePriceType.PriceItem)
                {
                    PCC_Id = d.PDI_PCC_Id;
                }
                else
                {
                    PCC_Id = 0;
                }
            }


            bool used = false;

            /*Change Increment Decrement % of price */
            if ((d.PDI_PFactorPrice ?? 1) != 1 || (d.PDI_AdjustPrice ?? 0) != 0 && (PCC_Id != 0 || pit != null))
            {
                // The per-row branch is taken for any price factor other than 1, or for an
                // adjustment when the discount targets a calculation or an item is given. Items
                // with manual discount edits are left out of it.
                if (pit == null || (!pit.PIT_ManualEditDiscountFactor && !pit.PIT_ManualEditDiscountAmount))
                {
                    foreach (var p in prices)
                    {
                        if (p.PRI_PPT_Id != PPT_PricePriceType.Extra)
                        {
                            if (PCC_Id == 0 || p.tmp_PCC_Id == PCC_Id)
                            {
                                if (STY_Id == STY_ShipmentType.All || p.tmp_STY_Id == STY_Id)
                                {
                                    if (!p.tmp_ExemptFromDiscount)
                                    {
                                        // A row matches when the delivery's price list is the
                                        // discount's, or when the row has a calculation whose
                                        // price list is the discount's.
                                        if (del.DEL_PLI_Id == d.PDI_PLI_Id || p.tmp_PCC_Id != 0 && _cache.PriceCollectionCalculations.GetSingle(del.OFF_Id, p.tmp_PCC_Id, true).PLI_Id == d.PDI_PLI_Id)
                                        {
                                            if (tmpGuid.Length <= 0 || p.targetGUID == tmpGuid)
                                            {
                                                // A row takes only one discount, except when no
                                                // calculation filter is in force; then further
                                                // discounts can stack on it.
                                                if (p.tmp_DiscountApplied == false || PCC_Id == 0)
                                                {
                                                    decimal price = p.PRI_Price_Pricelist;
                                                    decimal? unitPrice = p.PRI_UnitPrice_Pricelist;
                                                    if ((d.PDI_PFactorPrice ?? 1) != 1)
                                                    {
                                                        // A price factor is applied at most once per row.
                                                        if (p.tmp_DiscountFactorApplied)
                                                        {
                                                            //CONTINUE - Already done with the previous price event. (Had factorprice)
                                                            continue;
                                                        }
                                                        else
                                                        {
                                                            price = price * (decimal)d.PDI_PFactorPrice;
                                                            unitPrice = unitPrice * d.PDI_PFactorPrice;
                                                            p.tmp_DiscountFactorApplied = true;
                                                        }
                                                    }
                                                    else if (pit != null && pit.AutomaticService && PCC_Id == 0)
                                                    {
                                                        // one of pits recipients
                                                        pit.AutomaticOrderDiscount = CalculateAutomaticPriceItemOrderDiscount(pit, (decimal)d.PDI_AdjustPrice);
                                                        // For automatic items without a calculation filter,
                                                        // the adjustment is shared out across the automatic
                                                        // items and this item's share is added.
                                                        price += pit.AutomaticOrderDiscount;
                                                    }
                                                    else
                                                    {
                                                        price = price + (decimal)d.PDI_AdjustPrice;
                                                    }

                                                    // The result is clamped between the row's minimum
                                                    // and maximum prices.
                                                    if (p.tmp_MinimumPrice != null && p.tmp_MinimumPrice > price)
                                                    {
                                                        price = (decimal)p.tmp_MinimumPrice;
                                                    }
                                                    if (p.tmp_MaximumPrice != null && p.tmp_MaximumPrice < price)
                                                    {
                                                        price = (decimal)p.tmp_MaximumPrice;
                                                    }
                                                    // totalBefore is the price before discounts, since
                                                    // the discount is stored as a negative amount. With
                                                    // a price of 90, a discount of -10 and a factor of
                                                    // 0.8, totalBefore is 100 and the new price is 72.
                                                    // The share then becomes (100 - 72) / 100 = 0.28,
                                                    // and the stored discount becomes -28.
                                                    decimal totalBefore = p.PRI_Price_Pricelist - p.PRI_Discount_Pricelist;
                                                    decimal totalBeforeUnitPrice = (p.PRI_UnitPrice_Pricelist ?? 0) - p.PRI_Discount_Pricelist;
                                                    // Rows worth 0 before discounts are left untouched.
                                                    if (totalBefore != 0)
                                                    {
                                                        decimal factor = (totalBefore - price) / totalBefore;
                                                        if (p.tmp_ExemptFromDiscountResource)
                                                        {
                                                            p.PRI_ResourceValue_Pricelist = p.PRI_ResourceValue_Pricelist;
                                                        }
                                                        else
                                                        {
                                                            if ((d.PDI_AdjustPrice ?? 0) != 0 && pit != null && pit.AutomaticService && PCC_Id == 0)
                                                            {
                                                                // one of pits recipients
                                                                p.PRI_ResourceValue_Pricelist += CalculateAutomaticPriceItemOrderDiscountResourceValue(pit, (decimal)d.PDI_AdjustPrice);
                                                            }
                                                            else
                                                            {
                                                                // A resource value equal to the price follows the
                                                                // new price. Otherwise it is scaled back to its
                                                                // undiscounted value and then reduced by the same
                                                                // share. With resource 45, price 90 and totalBefore
                                                                // 100, it becomes 50 and then 50 - 14 = 36.
                                                                if (p.PRI_ResourceValue_Pricelist == p.PRI_Price_Pricelist)
                                                                {
                                                                    p.PRI_ResourceValue_Pricelist = price;
                                                                }
                                                                else
                                                                {
                                                                    decimal tmpResourceValue = p.PRI_ResourceValue_Pricelist / (p.PRI_Price_Pricelist / totalBefore);
                                                                    p.PRI_ResourceValue_Pricelist = tmpResourceValue - Math.Round(tmpResourceValue * factor, 2);
                                                                }
                                                                if (pit != null)
                                                                {
                                                                    // An item's unit resource price follows the same
                                                                    // rule on unit prices, and becomes 0 when the unit
                                                                    // price or its undiscounted base is 0.
                                                                    if ((p.PRI_UnitPriceResource_Pricelist ?? 0) == (p.PRI_UnitPrice_Pricelist ?? 0))
                                                                    {
                                                                        p.PRI_UnitPriceResource_Pricelist = unitPrice;
                                                                    }
                                                                    else
                                                                    {
                                                                        decimal tmpUnitPriceResource = 0;
                                                                        if ((p.PRI_UnitPrice_Pricelist ?? 0) != 0 && totalBeforeUnitPrice != 0)
                                                                        {
                                                                            tmpUnitPriceResource = (p.PRI_UnitPriceResource_Pricelist ?? 0) / ((p.PRI_UnitPrice_Pricelist ?? 0) / totalBeforeUnitPrice);
                                                                        }
                                                                        p.PRI_UnitPriceResource_Pricelist = tmpUnitPriceResource - Math.Round(tmpUnitPriceResource * factor, 2);
                                                                    }
                                                                }
                                                            }
                                                            // The resource value is then clamped to the row's
                                                            // minimum or maximum resource value.
                                                            if (p.tmp_MinimumResourceValue != null && p.tmp_MinimumResourceValue > p.PRI_ResourceValue_Pricelist)
                                                            {
                                                                p.PRI_ResourceValue_Pricelist = (decimal)p.tmp_MinimumResourceValue;
                                                            }
                                                            else if (p.tmp_MaximumResourceValue != null && p.tmp_MaximumResourceValue < p.PRI_ResourceValue_Pricelist)
                                                            {
                                                                p.PRI_ResourceValue_Pricelist = (decimal)p.tmp_MaximumResourceValue;
                                                            }
                                                        }

                                                        p.PRI_Discount_Pricelist = price - totalBefore;
                                                        p.PRI_Price_Pricelist = price;
                                                        p.PRI_UnitPrice_Pricelist = unitPrice;
                                                        if (pit != null)
                                                        {
                                                            // An item shows the last matched row's discount, and
                                                            // its share as a percentage.
                                                            pit.PIT_DiscountAmount = -p.PRI_Discount_Pricelist;
                                                            pit.PIT_DiscountFactor = Math.Round(factor * 100, 2);
                                                        }
                                                        used = true;
                                                        p.tmp_DiscountApplied = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            else if (d.PDI_FixedPrice != null && (pit == null || del.Office.OFF_CreatePriceItemsAutoPricing))
            {
                // Fixed price branch, used only without a shipment type filter. Every matching row
                // is zeroed, with its whole price recorded as discount, and one new row carries
                // the fixed price times the quantity. Rows of 60 and 40 with a fixed price of 80
                // and quantity 1 become 0 and 0, with discounts -60 and -40, plus a new row priced
                // 80.
                if (STY_Id == STY_ShipmentType.All)
                {
                    foreach (var p in prices)
                    {
                        if (p.PRI_PPT_Id != PPT_PricePriceType.Extra)
                        {
                            if (!p.tmp_ExemptFromDiscount)
                            {
                                if (del.DEL_PLI_Id == d.PDI_PLI_Id || _cache.PriceCollectionCalculations.GetSingle(del.OFF_Id, p.tmp_PCC_Id, true).PLI_Id == d.PDI_PLI_Id)
                                {
                                    if (tmpGuid.Length <= 0 || p.targetGUID == tmpGuid)
                                    {
                                        if (!p.tmp_DiscountApplied)
                                        {
                                            p.tmp_DiscountApplied = true;
                                            // If any replaced row was exempt from fuel extra, the
                                            // new row is marked the same way.
                                            responsibleForFuel |= p.PRI_NoFuelExtra;
                                            p.PRI_Discount_Pricelist = p.PRI_Price_Pricelist * -1;
                                            p.PRI_Price_Pricelist = 0;
                                            if (!p.tmp_ExemptFromDiscountResource)
                                            {
                                                p.PRI_ResourceValue_Pricelist = 0;
                                            }
                                            count++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (count > 0)
                    {
                        pri = AddDiscountPriceObject(PPT_Id, prices);
                        pri.PRI_Price_Pricelist = (decimal)d.PDI_FixedPrice * quantity;
                        pri.PRI_Discount_Pricelist = (decimal)d.PDI_FixedPrice * quantity;
                        pri.PRI_NoFuelExtra = responsibleForFuel;
                        used = true;
                    }
                }
            }
            else if ((d.PDI_AdjustPrice ?? 0) != 0 && pit == null)
            {
                // Adjustment row branch, used only without an item and without shipment type or
                // calculation filters. One row with the adjustment times the quantity is added.
                // Its resource value follows the average resource-to-price ratio of the matching
                // rows before discounts.
                if (STY_Id == STY_ShipmentType.All && PCC_Id == 0)
                {
                    decimal total;
                    decimal pricefactor;
                    decimal totalBefore = 0;
                    decimal totalResource = 0;
                    foreach (var p in prices)
                    {
                        if (p.PRI_PPT_Id != PPT_PricePriceType.Extra)
                        {
                            if (!p.tmp_ExemptFromDiscount)
                            {
                                if (del.DEL_PLI_Id == d.PDI_PLI_Id || _cache.PriceCollectionCalculations.GetSingle(del.OFF_Id, p.tmp_PCC_Id, true).PLI_Id == d.PDI_PLI_Id)
                                {
                                    if (tmpGuid.Length <= 0 || p.targetGUID == tmpGuid)
                                    {
                                        responsibleForFuel |= p.PRI_NoFuelExtra;
                                        total = p.PRI_Price_Pricelist - p.PRI_Discount_Pricelist;
                                        if (total != 0)
                                        {
                                            pricefactor = p.PRI_Price_Pricelist / total;
                                            totalResource += p.PRI_ResourceValue_Pricelist / pricefactor;
                                            totalBefore += total;
                                            count++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (count > 0)
                    {
                        // With one row priced 90, discount -10 and resource 45, totalBefore is 100
                        // and totalResource is 50, so the ratio is 0.5. An adjustment of -20 then
                        // gives a row priced -20 with resource -10.
                        pricefactor = totalResource / totalBefore;
                        pri = AddDiscountPriceObject(PPT_Id, prices);
                        pri.PRI_Price_Pricelist = (decimal)d.PDI_AdjustPrice * quantity;
                        pri.PRI_ResourceValue_Pricelist = Math.Round(pri.PRI_Price_Pricelist * pricefactor, 2);
                        pri.PRI_Discount_Pricelist = (decimal)d.PDI_AdjustPrice * quantity;
                        pri.PRI_NoFuelExtra = responsibleForFuel;
                        used = true;
                    }
                }
            }
            else
            {
                // A discount that changes no price here still counts as used. So, when unfiltered,
                // a kickback-only or driver-extra-only discount ends the caller's search.
                if ((d.PDI_PFactorPrice ?? 1) == 1)
                {
                    used = true;
                }
            }

            // Kickback from the discount is skipped for items with a manual kickback edit.
            bool applyPfactorKickback = true;
            if (pit != null)
            {
                if (pit.PIT_ManualEditKickBackFactor || pit.PIT_ManualEditKickBackAmount)
                {
                    applyPfactorKickback = false;
                }
            }

            if (applyPfactorKickback)
            {
                if ((d.PDI_PFactorKickBack ?? 0) != 0)
                {
                    foreach (var p in prices)
                    {
                        if (p.PRI_PPT_Id != PPT_PricePriceType.Extra)
                        {
                            if (PCC_Id == 0 || p.tmp_PCC_Id == PCC_Id)
                            {
                                if (STY_Id == STY_ShipmentType.All || p.tmp_STY_Id == STY_Id)
                                {
                                    if (!p.tmp_ExemptFromDiscount)
                                    {
                                        if (del.DEL_PLI_Id == d.PDI_PLI_Id || _cache.PriceCollectionCalculations.GetSingle(del.OFF_Id, p.tmp_PCC_Id, true).PLI_Id == d.PDI_PLI_Id)
                                        {
                                            if (tmpGuid.Length <= 0 || p.targetGUID == tmpGuid)
                                            {
                                                // PDI_PFactorKickBack is a fraction: 0.05 on a price
                                                // of 180 gives a kickback of 9, and an item shows a
                                                // factor of 5. An explicitly set, non-exempt
                                                // resource value shrinks by the same fraction.
                                                p.PRI_KickBack_Pricelist = p.PRI_Price_Pricelist * (decimal)d.PDI_PFactorKickBack;
                                                if (pit != null)
                                                {
                                                    pit.PIT_KickBackFactor = (decimal)d.PDI_PFactorKickBack * 100;
                                                    pit.PIT_KickBackAmount = p.PRI_KickBack_Pricelist;
                                                }
                                                used = true;
                                                if (!p.tmp_ExemptFromDiscountResource && p.ResourceValueExplicitlySet)
                                                {
                                                    p.PRI_ResourceValue_Pricelist = p.PRI_ResourceValue_Pricelist * (1 - (decimal)d.PDI_PFactorKickBack);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if ((d.PDI_FixedKickBack ?? 0) != 0)
                {
                    // A fixed kickback goes on the discount row, which is created here if no
                    // earlier branch made one.
                    if (STY_Id == STY_ShipmentType.All && PCC_Id == 0)
                    {
                        if (pri == null)
                        {
                            pri = AddDiscountPriceObject(PPT_Id, prices);
                        }
                        pri.PRI_KickBack_Pricelist = (decimal)d.PDI_FixedKickBack;
                        used = true;
                    }
                }
            }
            // Driver extras apply only to calls without an item: delivery, add service and expense
            // discounts.
            if (pit == null)
            {
                if ((d.PDI_PFactorDriverExtra ?? 0) != 0)
                {
                    foreach (var p in prices)
                    {
                        if (p.PRI_PPT_Id != PPT_PricePriceType.Extra)
                        {
                            if (PCC_Id == 0 || p.tmp_PCC_Id == PCC_Id)
                            {
                                if (STY_Id == STY_ShipmentType.All || p.tmp_STY_Id == STY_Id)
                                {
                                    if (!p.tmp_ExemptFromDiscount && !p.tmp_ExemptFromDiscountResource)
                                    {
                                        if (del.DEL_PLI_Id == d.PDI_PLI_Id || _cache.PriceCollectionCalculations.GetSingle(del.OFF_Id, p.tmp_PCC_Id, true).PLI_Id == d.PDI_PLI_Id)
                                        {
                                            // The resource value rises by the factor and is then
                                            // clamped to the row's limits; 0.1 on a resource value
                                            // of 50 gives 55.
                                            p.PRI_ResourceValue_Pricelist = p.PRI_ResourceValue_Pricelist + (p.PRI_ResourceValue_Pricelist * (decimal)d.PDI_PFactorDriverExtra);
                                            used = true;
                                            if (p.tmp_MinimumResourceValue != null && p.tmp_MinimumResourceValue > p.PRI_ResourceValue_Pricelist)
                                            {
                                                p.PRI_ResourceValue_Pricelist = (decimal)p.tmp_MinimumResourceValue;
                                            }
                                            else if (p.tmp_MaximumResourceValue != null && p.tmp_MaximumResourceValue < p.PRI_ResourceValue_Pricelist)
                                            {
                                                p.PRI_ResourceValue_Pricelist = (decimal)p.tmp_MaximumResourceValue;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if ((d.PDI_FixedDriverExtra ?? 0) != 0)
                {
                    if (STY_Id == STY_ShipmentType.All && PCC_Id == 0)
                    {
                        if (pri == null)
                        {
                            pri = AddDiscountPriceObject(PPT_Id, prices);
                        }
                        // A fixed driver extra raises the discount row's resource value.
                        pri.PRI_ResourceValue_Pricelist = pri.PRI_ResourceValue_Pricelist + (decimal)d.PDI_FixedDriverExtra;
                        used = true;
                    }
                }
            }
            // The added row is linked to the guid of the object being treated, except for
            // automatic items.
            if (pri != null && (pit == null || !pit.AutomaticService))
            {
                pri.targetGUID = tmpGuid;
            }

            if (used)
            {
                ActionLog.Pricing.AddLogEntry("Applied discount  - " + d.Name);
            }

            // Filtered discounts return false even when used, so the caller moves on to further
            // discounts.
            if(STY_Id != STY_ShipmentType.All || PCC_Id != 0)
            {
                return false;
            }

            return used;
        }

        /// <summary>
        /// Gives this automatic item its share of an order adjustment, in proportion to its price
        /// before discounts and without fuel extras. The shares are taken over the automatic items
        /// outside sub orders that are not exempt and whose price less discount is not 0. With an
        /// adjustment of -30 and items of 100 and 200, the first item gets -10. When this item is
        /// last in that list and every other item already has a share, the rounding remainder is
        /// added so the shares sum to the adjustment: -10 over three items of 100 gives -3.33,
        /// -3.33 and -3.34.
        /// </summary>
        private static decimal CalculateAutomaticPriceItemOrderDiscount(PriceItem pit, decimal adjustedPrice)
        {
            decimal totalBefore = 0;
            decimal totalBeforeAllPits = 0;
            decimal totalAutomaticOrderDiscountSoFar = 0;
            decimal pricefactor = 0;
            decimal maxOrderDiscount = 0;
            bool othersHaveDiscount = true;
            bool hasCorrectPit = false;

            totalBefore = pit.Price.SumPriceWithoutFuelExtra(PriceContainers.AbstractPriceContainer.PriceCurrency.PriceList) - pit.Price.SumDiscount(PriceContainers.AbstractPriceContainer.PriceCurrency.PriceList);
            if (totalBefore != 0)
            {
                foreach (PriceItem p in pit.Delivery.PriceItems.ActiveItems
                                                                    .Where(p => p.AutomaticService
                                                                             && !p.BelongsToSubOrder
                                                                             && !p.PriceCollectionCalculation.PCC_ExemptFromDiscount
                                                                             && p.Price.SumPrice(PriceContainers.AbstractPriceContainer.PriceCurrency.PriceList, false) - p.Price.SumDiscount(PriceContainers.AbstractPriceContainer.PriceCurrency.PriceList) != 0)
                                                                    .ToList())
                {
                    if (p != pit)
                    {
                        if (p.AutomaticOrderDiscount == 0)
                        {
                            othersHaveDiscount = false;
                        }
                        else
                        {
                            totalAutomaticOrderDiscountSoFar += p.AutomaticOrderDiscount;
                        }
                    }
                    totalBeforeAllPits += p.Price.SumPriceWithoutFuelExtra(PriceContainers.AbstractPriceContainer.PriceCurrency.PriceList) - p.Price.SumDiscount(PriceContainers.AbstractPriceContainer.PriceCurrency.PriceList);
                    // Set on every pass, so it stays true only when this item is the last in the
                    // list.
                    hasCorrectPit = p == pit;
                }
                if (totalBeforeAllPits != 0)
                {
                    pricefactor = totalBefore / totalBeforeAllPits;
                    maxOrderDiscount = Math.Round(adjustedPrice * pricefactor, 2);
                }
                if (pricefactor != 0 && hasCorrectPit && othersHaveDiscount)
                {
                    maxOrderDiscount += adjustedPrice - (totalAutomaticOrderDiscountSoFar + maxOrderDiscount);
                }
            }
            return maxOrderDiscount;
        }

        /// <summary>
        /// Gives this item its share of the resource value for an order adjustment. The share is
        /// the overall resource-to-price ratio of the automatic items, times this item's resource
        /// value before discount, divided by the summed resource value of items not exempt from
        /// resource discounts. With items of price 100 and resource 50, and price 200 and resource
        /// 100, the ratio is 0.5 and the first item's weight is 50 / 150, so an adjustment of -30
        /// gives -5.
        /// </summary>
        private static decimal CalculateAutomaticPriceItemOrderDiscountResourceValue(PriceItem pit, decimal adjustedPrice)
        {
            decimal totalBefore = 0;
            decimal totalAutomaticResourceValueBeforeDiscountSoFar = 0;
            decimal totalAutomaticResourceValueBeforeDiscountSoFarOtherPits = 0;
            decimal pricefactor = 0;
            decimal maxOrderDiscountResourceValue = 0;

            if (pit.AutomaticResourceValueBeforeDiscount != 0)
            {
                foreach (PriceItem p in pit.Delivery.PriceItems.ActiveItems
                                                                    .Where(p => p.AutomaticService
                                                                             && !p.BelongsToSubOrder
                                                                             && !p.PriceCollectionCalculation.PCC_ExemptFromDiscount
                                                                             && p.AutomaticResourceValueBeforeDiscount != 0)
                                                                    .ToList())
                {
                    totalAutomaticResourceValueBeforeDiscountSoFar += p.AutomaticResourceValueBeforeDiscount;
                    if (!p.PriceCollectionCalculation.PCC_ExemptFromDiscountResource)
                    {
                        totalAutomaticResourceValueBeforeDiscountSoFarOtherPits += p.AutomaticResourceValueBeforeDiscount;
                    }
                    totalBefore += p.Price.SumPriceWithoutFuelExtra(PriceContainers.AbstractPriceContainer.PriceCurrency.PriceList) - p.Price.SumDiscount(PriceContainers.AbstractPriceContainer.PriceCurrency.PriceList);
                }
                if (totalBefore != 0 && totalAutomaticResourceValueBeforeDiscountSoFar != 0)
                {
                    pricefactor = totalAutomaticResourceValueBeforeDiscountSoFar / totalBefore;
                    pricefactor = (pricefactor * pit.AutomaticResourceValueBeforeDiscount) / totalAutomaticResourceValueBeforeDiscountSoFarOtherPits;
                    maxOrderDiscountResourceValue = Math.Round(adjustedPrice * pricefactor, 2);
                }
            }
            return maxOrderDiscountResourceValue;
        }

        /// <summary>
        /// Checks the discount's delivery conditions, where 0 or null means no restriction. Every
        /// condition is evaluated even after one fails, so the zone and tariff lookups run
        /// regardless. Weight and distance limits are inclusive.
        /// </summary>
        private bool CheckDiscountConditionsForDelivery(PriceDiscount d, Delivery del)
        {
            bool answer = true;
            decimal distance;

            if (d.PDI_DCT_Id != 0 && d.PDI_DCT_Id != (int)del.DEL_DCT_Id)
            {
                answer = false;
            }

            if (d.PDI_PST_Id != 0 && d.PDI_PST_Id != del.DEL_PST_Id)
            {
                answer = false;
            }

            if (d.PDI_PVT_Id != 0 && d.PDI_PVT_Id != del.DEL_PVT_Id)
            {
                answer = false;
            }

            if (d.PDI_PZO_Id_From != 0 && !_priceUtil.CheckAddressInZone(del.StartAddress, d.PDI_PZO_Id_From))
            {
                answer = false;
            }

            if (d.PDI_PZO_Id_To != 0 && !_priceUtil.CheckAddressInZone(del.EndAddress, d.PDI_PZO_Id_To))
            {
                answer = false;
            }

            if (d.PDI_CUS_Id_From != 0 && d.PDI_CUS_Id_From != del.StartAddress.ADR_CUS_Id)
            {
                answer = false;
            }

            if (d.PDI_CUS_Id_To != 0 && d.PDI_CUS_Id_To != del.EndAddress.ADR_CUS_Id)
            {
                answer = false;
            }

            if (d.PDI_TAR_Id != 0 && !_priceUtil.CheckAddressPairInTariff(del.OFF_Id, d.PDI_TAR_Id, del.StartAddress, del.EndAddress))
            {
                answer = false;
            }

            if (d.PDI_MinimumWeight != null)
            {
                if (del.DEL_PricingWeight < d.PDI_MinimumWeight)
                {
                    answer = false;
                }
            }

            if (d.PDI_MaximumWeight != null)
            {
                if (del.DEL_PricingWeight > d.PDI_MaximumWeight)
                {
                    answer = false;
                }
            }

            if (d.PDI_MinimumDistance != null || d.PDI_MaximumDistance != null)
            {
                // Distance is fetched only when a distance limit is set.
                distance = _priceUtil.GetDistanceForPricing(null, del, true);

                if (d.PDI_MinimumDistance != null)
                {
                    if (distance < d.PDI_MinimumDistance)
                    {
                        answer = false;
                    }
                }

                if (d.PDI_MaximumDistance != null)
                {
                    if (distance > d.PDI_MaximumDistance)
                    {
                        answer = false;
                    }
                }
            }
            return answer;
        }

        /// <summary>
        /// Add an empty price object to prices.
        /// </summary>
        private PriceObject AddDiscountPriceObject(PPT_PricePriceType PPT_Id, List<PriceObject> prices)
        {
            var pri = _pricePriceObjectFactory.Create();
            pri.PRI_Price_Pricelist = 0;
            pri.PRI_PMO_Id = PMO_PriceMode.DiscountIncDec;
            pri.PRI_PPT_Id = PPT_Id;
            pri.PRI_RPC_Id = RPC_ResourcePriceCopyMode.NoCopy;
            // The row has no calculation; callers fill in its amounts after it has been appended
            // to the list.
            pri.PRI_PCC_Id = 0;
            prices.Add(pri);
            return pri;
        }

        /// <summary>
        /// Multiplies the price of every row that is not Free by the delivery's off-time factor,
        /// and records the factor on the row; a factor of 1.5 turns 100 into 150. Free rows, such
        /// as shipment manual prices, keep their price.
        /// </summary>
        private void ApplyOffTime(Delivery del)
        {
            // if ON TIME no operation is required

            foreach (var item in _priceObjects)
            {
                if (item.PRI_PMO_Id != PMO_PriceMode.Free)
                {
                    item.PRI_PFactorOffTime = Convert.ToDecimal(del.DEL_OffTimeFactor);
                    if (item.PRI_PFactorOffTime != 1)
                    {
                        item.PRI_Price_Pricelist = item.PRI_Price_Pricelist * item.PRI_PFactorOffTime;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a negated copy of every row, scaled by the missed factor, so the net price is the
        /// price times one minus the factor. The factor comes from the delivery, otherwise from the
        /// data source when a collection or service type is known, otherwise 0.5. With 0.5, a row
        /// of 200 gets a copy of -100, leaving 100.
        /// </summary>
        private void ApplyMissedFactor(int OFF_Id, int PCO_Id, int PLT_Id, decimal? DEL_MissedFactor)
        {
            PriceObject pri;
            decimal missedFactor;
            if (DEL_MissedFactor != null)
            {
                missedFactor = (decimal)DEL_MissedFactor;
            }
            else if (PCO_Id != 0 || PLT_Id != 0)
            {

                missedFactor = _priceDataSource.GetMissedFactor(OFF_Id, PCO_Id, PLT_Id);
            }
            else
            {
                missedFactor = (decimal)0.5;
            }


            // Copies are gathered separately and appended after the loop, since adding to
            // _priceObjects while enumerating it would throw.
            var tempList = new List<PriceObject>();
            foreach (PriceObject pri2 in _priceObjects)
            {
                pri = pri2.Copy(CopyMode.New);
                pri.PRI_ResourceValue_Pricelist = pri.PRI_ResourceValue_Pricelist * missedFactor * -1;
                pri.PRI_Price_Pricelist = pri.PRI_Price_Pricelist * missedFactor * -1;
                pri.PRI_Discount_Pricelist = pri.PRI_Discount_Pricelist * missedFactor * -1;
                pri.PRI_KickBack_Pricelist = pri.PRI_KickBack_Pricelist * missedFactor * -1;
                // Copies are marked with price mode Inherited.
                pri.PRI_PMO_Id = PMO_PriceMode.Inherited;
                tempList.Add(pri);
            }

            _priceObjects.AddRange(tempList);
        }

        private void AssertSameDelivery()
        {
            if (_priceObjects.Count == 0)
            {
                return;
            }

            PriceObject pri0 = _priceObjects[0];
            foreach (PriceObject pri in _priceObjects)
            {
            }
        }
    }
}
