/*
 * Keeps an in-memory list of price rows and offers loading, replacing, trimming, validated saving
 * and per-currency totals over it. Subclasses supply the database read, the pre-save preparation
 * and the ids used for archiving. Rows arrive through LoadSavedPrices or LoadPrice, which build
 * them from stored models with the injected factory, or through AddPrices and InsertPrices.
 * Mutations such as Clear, AddPrices and InsertPrices raise a change notification, but LoadPrice
 * does not. SavePrices prepares and checks each unsaved row, then hands the accepted models to the
 * data source in one archive-and-save call. Each Sum method walks the whole list, filters by price
 * type and adds one of three amount fields chosen by PriceCurrency; most return zero for the
 * price-list currency when rows disagree on that currency.
 */
using Newtonsoft.Json;
using Cyritia.Main.Common.ClientUtil;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System.ComponentModel;
using System.Data;
using OrderPrice = Cyritia.Main.Model.Order.Price;

namespace Cyritia.Main.Order.Price.PriceContainers
{
    /// <summary>
    /// Subclasses implement GetArchivePricesParameters, GetPricesFromDatabase and PrepareForSave.
    /// Everything else here works on the shared protected list, including the notification
    /// plumbing.
    /// </summary>
    public abstract class AbstractPriceContainer : INotifyPropertyChanged
    {
        /// <summary>
        /// Used by LoadPrice and LoadSavedPrices to turn a stored model into a PriceObject. If it
        /// throws, those methods log the error and return false.
        /// </summary>
        protected readonly IPriceObjectFactory _pricePriceObjectFactory;
        protected readonly ICyritiaLogger _cyritiaLogger;
        /// <summary>
        /// Used only by SavePrices, for the single call that archives old prices and stores the new
        /// ones.
        /// </summary>
        protected readonly IOrderDataStructure _orderDataStructureDataSource;
        /// <summary>
        /// Every method reads and writes this one list. Its order matters, because GetCUR_Id takes
        /// currency ids from the element at index 0.
        /// </summary>
        protected List<PriceObject> _priceObjects = new List<PriceObject>();
        /// <summary>
        /// Set to true only by LoadPrice and LoadSavedPrices after stored models were turned into
        /// rows, and reset by Clear. AddPrices, RemovePrices and ClearPriceItemObjects leave it as
        /// it is.
        /// </summary>
        protected bool _savedPricesLoaded = false;
        public AbstractPriceContainer(IPriceObjectFactory pricePriceObjectFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger)
        {
            _pricePriceObjectFactory = pricePriceObjectFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cyritiaLogger = cyritiaLogger;
        }

        /// <summary>
        /// Supplies the offer, order, delivery, tax, price-list currency, resource and OOD ids that
        /// SavePrices forwards unchanged to ArchiveOldAndSaveNewPrices.
        /// </summary>
        protected abstract (int OFF_Id, int ORD_Id, int DEL_Id, int TAX_Id, int CUR_Id_Pricelist, int RES_Id, int OOD_Id) GetArchivePricesParameters();

        /// <summary>
        /// Source for the parameterless LoadSavedPrices. A null result makes that load return false
        /// and leaves the list empty.
        /// </summary>
        protected abstract List<OrderPrice> GetPricesFromDatabase();

        public bool SavedPricesLoaded { get { return _savedPricesLoaded; } }

        /// <summary>
        /// The public form always notifies listeners. The silent overload lets InsertPrices empty
        /// the list and raise only one notification after refilling it.
        /// </summary>
        public void Clear() => Clear(silent: false);

        protected void Clear(bool silent)
        {
            _savedPricesLoaded = false;
            _priceObjects.Clear();
            if (!silent) OnPriceChanged();
        }

        /// <summary>
        /// Removes rows with PRI_DCO_Id 0 that belong to catalogue rental items, external agent
        /// cost groups, rental or additional-service rows with a PRI_PCC_Id, or any row with a
        /// PRI_PIT_Id. It also removes the fuel or energy extras attached to those rows, and keeps
        /// everything else, including all rows with a PRI_DCO_Id.
        /// </summary>
        public void ClearPriceItemObjects(bool silent)
        {
            List<PriceObject> pricesToRemove = new List<PriceObject>();
            List<PriceObject> pricesToRemoveVA = new List<PriceObject>();

            // PRI_PIT_Id != 0 stands alone inside the OR, so any row with PRI_DCO_Id 0 and a
            // PRI_PIT_Id is selected whatever its price type.
            pricesToRemove.AddRange(_priceObjects.Where(p => p.PRI_DCO_Id == 0
            && (p.PRI_PPT_Id == PPT_PricePriceType.Catalogue_RENTAL_ITEM || p.PRI_PPT_Id == PPT_PricePriceType.EXTERNAL_AGENT_GROUP_COST || (p.PRI_PCC_Id != 0 && (p.PRI_PPT_Id == PPT_PricePriceType.RENTAL || p.PRI_PPT_Id == PPT_PricePriceType.ADDITIONALSERVICE)) || p.PRI_PIT_Id != 0)));


            foreach (var pobj in pricesToRemove)
            {
                // Collects fuel or energy extra rows without a PRI_PIT_Id that share a non-null
                // targetGUID with a selected row. A selected row whose targetGUID is null pulls in
                // no extras.
                pricesToRemoveVA.AddRange(_priceObjects.Where(p => p.targetGUID == pobj.targetGUID && p.targetGUID != null 
                && p.PRI_PPT_Id == PPT_PricePriceType.FuelOrEnergyExtra && p.PRI_PIT_Id == 0));
            }
            // If two selected rows share a targetGUID, the same extra is added twice. The second
            // Remove then finds nothing and does no harm.
            pricesToRemove.AddRange(pricesToRemoveVA);


            // Rows are removed one by one by reference after selection is complete, so the list is
            // never changed while the LINQ queries are still enumerating it.
            foreach (var p in pricesToRemove) _priceObjects.Remove(p);
            if (!silent) OnPriceChanged();
        }

        public virtual int PriceObjectCount
        {
            get {  return _priceObjects.Count; }
        }

        /// <summary>
        /// Reads the requested currency id from the first row only, on the assumption that all rows
        /// share it. It returns 0 when the list is empty or the enum value matches no case.
        /// </summary>
        public int GetCUR_Id(PriceCurrency currency)
        {
            if (_priceObjects.Count > 0)
            {
                switch (currency)
                {
                    case PriceCurrency.Standard: return _priceObjects[0].PRI_CUR_Id_Standard;
                    case PriceCurrency.Customer: return _priceObjects[0].PRI_CUR_Id_Customer;
                    case PriceCurrency.PriceList: return _priceObjects[0].PRI_CUR_Id_Pricelist;
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns a new array on each call, so adding or removing through the array does not
        /// change the container. The PriceObject elements are the same references, though, so edits
        /// to them do show up here.
        /// </summary>
        public PriceObject[] GetPrices()
        {
            return _priceObjects.ToArray();
        }

        /// <summary>
        /// Each access allocates a fresh array through GetPrices, so callers that loop over it
        /// should read it once.
        /// </summary>
        public PriceObject[] Prices { get { return GetPrices(); } }

        private void AssertSameDelivery()
        {
            if (_priceObjects.Count == 0) return;
            PriceObject firstPriceObject = _priceObjects[0];

            foreach (var item in _priceObjects)
            {
            }
        }

        [Cyritia.Main.Model.MethodAccess(Cyritia.Main.Model.Tables.ACL_AccessLevel.Create)]
        public virtual bool SavePrices(int OFF_Id, int DEL_Id)
        {
            // A row with a positive PRI_Id and no PRI_DCO_Id counts as already stored. One such
            // row aborts the whole save before PrepareForSave runs.
            foreach (var priceObject in _priceObjects)
            {
                // Do not allow saving the same price twice
                if (priceObject.PRI_Id > 0 && priceObject.PRI_DCO_Id == 0)
                {
                    _cyritiaLogger.LogWarning("Attempt to re-save price with PRI_Id " + priceObject.PRI_Id);
                    return false;
                }							
            }

            // Runs after the re-save check but before validation, so anything the subclass sets on
            // the rows is what the checks below see.
            PrepareForSave();

            List<Cyritia.Main.Model.Order.Price> priceModelsToSave = new List<Cyritia.Main.Model.Order.Price>();
            // Rows with both a positive PRI_Id and a positive PRI_DCO_Id are passed over. Rows
            // with PRI_Id -1 are passed over silently too, and neither kind reaches
            // priceModelsToSave.
            foreach (var priceObject in _priceObjects)
            {
                // Only consider saving brand new prices
                if (priceObject.PRI_Id <= 0 || priceObject.PRI_DCO_Id <= 0)
                {
                    if (priceObject.PRI_Id != -1)
                    {
                        // Any considered row that lacks an offer, delivery, tax, price-list
                        // currency or standard currency id aborts the whole save. Fallback values
                        // filled in on earlier rows stay set.
                        if (priceObject.OFF_Id == 0)
                            return false;
                        if (priceObject.PRI_DEL_Id == 0)
                            return false;
                        if (priceObject.PRI_TAX_Id == 0)
                            return false;
                        if (priceObject.PRI_CUR_Id_Pricelist == 0)
                            return false;
                        if (priceObject.PRI_CUR_Id_Standard == 0)
                            return false;


                        // If the price is a cost price item, only save the price if it has a price item, which it should
                        if (priceObject.PRI_PPT_Id == PPT_PricePriceType.EXTERNAL_AGENT_GROUP_COST && priceObject.PRI_PIT_Id == 0)
                        {
                            _cyritiaLogger.LogWarning("Attempt to save orphan price row for cost price item.");
                            // An orphan cost row is only logged and left out; the remaining rows
                            // are still checked and saved.
                            continue;
                        }

                        // May or may not have been set
                        if (!priceObject.PRI_UnitPriceResource_Pricelist.HasValue)
                            priceObject.PRI_UnitPriceResource_Pricelist = priceObject.PRI_UnitPrice_Pricelist;
                        // A missing resource unit price falls back to the unit price in the same
                        // currency. For example, a row with a standard unit price of 40 and no
                        // resource value saves 40 for both.
                        if (!priceObject.PRI_UnitPriceResource_Standard.HasValue)
                            priceObject.PRI_UnitPriceResource_Standard = priceObject.PRI_UnitPrice_Standard;
                        if (!priceObject.PRI_UnitPriceResource_Customer.HasValue)
                            priceObject.PRI_UnitPriceResource_Customer = priceObject.PRI_UnitPrice_Customer;

                        // Currency dates earlier than 1900-01-01 are replaced with today's date
                        // from AdjustedTime before the row is stored.
                        if (priceObject.PRI_CurrencyDate < Convert.ToDateTime("1900-01-01").ToNodaLocalDate())
                            priceObject.PRI_CurrencyDate = Cyritia.Main.AdjustedTime.Time.TodayLocalDate;

                        // Only rows with PRI_Id 0, or cost-price rows, get past this point. A row
                        // with PRI_Id -5 and a price type other than COST_PRICE makes the whole
                        // save return false.
                        if (priceObject.PRI_Id != 0 && priceObject.PRI_PTY_Id != PTY_PriceType.COST_PRICE)
                        {
                            _cyritiaLogger.LogWarning("ValidateData failing for attempt to re-save price with PRI_Id " + priceObject.PRI_Id);
                            return false;
                        }
                            // Every accepted row, cost-price rows included, is stamped as
                            // PTY_PriceType.Price before its Model is queued. The row object
                            // itself therefore changes type even if the later data source call
                            // fails.
                            priceObject.PRI_PTY_Id = PTY_PriceType.Price;
                            priceModelsToSave.Add(priceObject.Model);
                    }
                }
            }
            
            // Archive old prices, and save the new prices
            var pars = GetArchivePricesParameters();
            // Runs even when no row was accepted, in which case the data source receives an empty
            // list along with the subclass-supplied ids.
            _orderDataStructureDataSource.ArchiveOldAndSaveNewPrices(pars.OFF_Id, pars.ORD_Id, pars.DEL_Id, pars.TAX_Id, pars.CUR_Id_Pricelist, pars.RES_Id, pars.OOD_Id, priceModelsToSave);
            return true;
        }

        /// <summary>
        /// Subclass hook that SavePrices calls once per save, before any row is validated.
        /// </summary>
        protected abstract void PrepareForSave();

        /// <summary>
        /// Appends rows without checking for duplicates or resetting SavedPricesLoaded, then always
        /// notifies, even for an empty array.
        /// </summary>
        public void AddPrices(PriceObject[] prices)
        {
            _priceObjects.AddRange(prices);
            OnPriceChanged();
        }

        /// <summary>
        /// Notifies only when at least one row matched and was removed.
        /// </summary>
        public void RemovePrices(Predicate<PriceObject> match)
        {
            if (_priceObjects.RemoveAll(match) > 0)
                OnPriceChanged();
        }

        public void InsertPrices(PriceObject[] prices) => InsertPrices(prices, onlyClearPriceItemObjects: false);

        /// <summary>
        /// With onlyClearPriceItemObjects set, it keeps the unrelated rows and SavedPricesLoaded
        /// and drops only the item rows and their fuel extras. Otherwise it empties the list and
        /// resets the flag. Either way the new rows are appended and exactly one notification is
        /// raised.
        /// </summary>
        public void InsertPrices(PriceObject[] prices, bool onlyClearPriceItemObjects)
        {
            if (onlyClearPriceItemObjects)
            {
                ClearPriceItemObjects(true);
            }
            else
            {
                Clear(silent: true);
            }
             
            _priceObjects.AddRange(prices);
            OnPriceChanged();
        }

        /// <summary>
        /// Shorthand for the standard-currency total. Cost rows are excluded unless includeCosts is
        /// true.
        /// </summary>
        public Decimal SumPrice(bool includeCosts = false)
        {
            return SumPrice(PriceCurrency.Standard, includeCosts);
        }
        /// <summary>
        /// Adds PRI_Price in the chosen currency for every row, skipping EXTERNAL_AGENT_GROUP_COST
        /// rows unless includeCosts is set. An enum value outside the three cases returns 0.
        /// </summary>
        public Decimal SumPrice(PriceCurrency currency, bool includeCosts = false)
        {
            Decimal total = 0;

            switch (currency)
            {
                case PriceCurrency.Standard:
                    foreach (var pobj in _priceObjects)
                        if (pobj.PRI_PPT_Id != PPT_PricePriceType.EXTERNAL_AGENT_GROUP_COST || includeCosts)
                            total += pobj.PRI_Price_Standard;
                    break;
                case PriceCurrency.PriceList:
                    foreach (var pobj in _priceObjects)
                        if (pobj.PRI_PPT_Id != PPT_PricePriceType.EXTERNAL_AGENT_GROUP_COST || includeCosts)
                            total += pobj.PRI_Price_Pricelist;
                    break;
                case PriceCurrency.Customer:
                    foreach (var pobj in _priceObjects)
                        if (pobj.PRI_PPT_Id != PPT_PricePriceType.EXTERNAL_AGENT_GROUP_COST || includeCosts)
                            total += pobj.PRI_Price_Customer;
                    break;
            }
            return total;
        }

        /// <summary>
        /// Sums the total prices except the fuel extra
        /// </summary>
        /// <returns>The total price without the fuel extra</returns>
        public Decimal SumPriceWithoutFuelExtra()
        {
            return SumPriceWithoutFuelExtra(PriceCurrency.Standard);
        }

        /// <summary>
        /// Leaves out both fuel or energy extra types and external agent cost rows, and adds
        /// PRI_Price in the chosen currency for the rest.
        /// </summary>
        public Decimal SumPriceWithoutFuelExtra(PriceCurrency currency)
        {
            Decimal total = 0;

            // The price-list guard ignores cost rows. For example, price rows all in price-list
            // currency 5 plus a cost row in currency 7 still give a price-list total, whereas two
            // price rows in 5 and 7 give 0.
            if (currency == PriceCurrency.PriceList && IsMultipleCurrenciesPriceOnly()) return total;

            switch (currency)
            {
                case PriceCurrency.Standard:
                    foreach (var pobj in _priceObjects)
						if (pobj.PRI_PPT_Id != PPT_PricePriceType.FuelOrEnergyExtra && pobj.PRI_PPT_Id != PPT_PricePriceType.ROUTInsionFuelOrEnergyExtra &&  pobj.PRI_PPT_Id != PPT_PricePriceType.EXTERNAL_AGENT_GROUP_COST)
                            total += pobj.PRI_Price_Standard;
                    break;
                case PriceCurrency.PriceList:
                    foreach (var pobj in _priceObjects)
                        if (pobj.PRI_PPT_Id != PPT_PricePriceType.FuelOrEnergyExtra && pobj.PRI_PPT_Id != PPT_PricePriceType.ROUTInsionFuelOrEnergyExtra && pobj.PRI_PPT_Id != PPT_PricePriceType.EXTERNAL_AGENT_GROUP_COST)
                            total += pobj.PRI_Price_Pricelist;
                    break;
                case PriceCurrency.Customer:
                    foreach (var pobj in _priceObjects)
                        if (pobj.PRI_PPT_Id != PPT_PricePriceType.FuelOrEnergyExtra && pobj.PRI_PPT_Id != PPT_PricePriceType.ROUTInsionFuelOrEnergyExtra && pobj.PRI_PPT_Id != PPT_PricePriceType.EXTERNAL_AGENT_GROUP_COST)
                            total += pobj.PRI_Price_Customer;
                    break;
            }
            return total;
        }

        /// <summary>
        /// Sums the total prices except the currency extra
        /// </summary>
        /// <returns>The total price without the currency extra</returns>
        public Decimal SumPriceWithoutCurrencyExtra(PriceCurrency currency)
        {
            // Same filtering and guard as SumPriceWithoutFuelExtra, but the two
            // currency-difference extra types are left out instead of the fuel types.
            Decimal total = 0;

            if (currency == PriceCurrency.PriceList && IsMultipleCurrenciesPriceOnly()) return total;

            switch (currency)
            {
                case PriceCurrency.Standard:
                    foreach (var pobj in _priceObjects)
                        if (pobj.PRI_PPT_Id != PPT_PricePriceType.ROUTInsionCurrencyDifferExtra && pobj.PRI_PPT_Id != PPT_PricePriceType.CurrencyDifferExtra && pobj.PRI_PPT_Id != PPT_PricePriceType.EXTERNAL_AGENT_GROUP_COST)
                            total += pobj.PRI_Price_Standard;
                    break;
                case PriceCurrency.PriceList:
                    foreach (var pobj in _priceObjects)
                        if (pobj.PRI_PPT_Id != PPT_PricePriceType.ROUTInsionCurrencyDifferExtra && pobj.PRI_PPT_Id != PPT_PricePriceType.CurrencyDifferExtra && pobj.PRI_PPT_Id != PPT_PricePriceType.EXTERNAL_AGENT_GROUP_COST)
                            total += pobj.PRI_Price_Pricelist;
                    break;
                case PriceCurrency.Customer:
                    foreach (var pobj in _priceObjects)
                        if (pobj.PRI_PPT_Id != PPT_PricePriceType.ROUTInsionCurrencyDifferExtra && pobj.PRI_PPT_Id != PPT_PricePriceType.CurrencyDifferExtra && pobj.PRI_PPT_Id != PPT_PricePriceType.EXTERNAL_AGENT_GROUP_COST)
                            total += pobj.PRI_Price_Customer;
                    break;
            }
            return total;
        }

        public Decimal SumPriceResource()
        {
            return SumPriceResource(PriceCurrency.Standard);
        }

        /// <summary>
        /// Adds PRI_ResourceValue rather than PRI_Price. Because the price-list guard uses
        /// IsMultipleCurrencies, a cost row in a second price-list currency is enough to return 0.
        /// </summary>
        public Decimal SumPriceResource(PriceCurrency currency)
        {
            Decimal total = 0;

            if (currency == PriceCurrency.PriceList && IsMultipleCurrencies()) return total;

            switch (currency)
            {
                case PriceCurrency.Standard:
                    // As this condition resolves, RESTIME, RESTIMEPAUSE, CostPriceExternalAgent,
                    // the correction fuel extra and external agent cost rows are left out. Every
                    // other row, including additional services and fuel extras whatever their
                    // PRI_PAS_Id, adds its resource value.
                    foreach (var pobj in _priceObjects)
                        if ((pobj.PRI_PPT_Id != PPT_PricePriceType.ADDITIONALSERVICE && pobj.PRI_PPT_Id != PPT_PricePriceType.RESTIME && pobj.PRI_PPT_Id != PPT_PricePriceType.RESTIMEPAUSE && pobj.PRI_PPT_Id != PPT_PricePriceType.CostPriceExternalAgent
                            && (pobj.PRI_PPT_Id != PPT_PricePriceType.FuelOrEnergyExtra || pobj.PRI_PAS_Id == 0) && pobj.PRI_PPT_Id != PPT_PricePriceType.ROUTInsionFuelOrEnergyExtra && pobj.PRI_PPT_Id != PPT_PricePriceType.EXTERNAL_AGENT_GROUP_COST)
                            || (pobj.PRI_PPT_Id == PPT_PricePriceType.ADDITIONALSERVICE || (pobj.PRI_PPT_Id == PPT_PricePriceType.FuelOrEnergyExtra && pobj.PRI_PAS_Id != 0)))
                            total += pobj.PRI_ResourceValue_Standard;
                    break;
                case PriceCurrency.PriceList:
                    foreach (var pobj in _priceObjects)
                        if ((pobj.PRI_PPT_Id != PPT_PricePriceType.ADDITIONALSERVICE && pobj.PRI_PPT_Id != PPT_PricePriceType.RESTIME && pobj.PRI_PPT_Id != PPT_PricePriceType.RESTIMEPAUSE && pobj.PRI_PPT_Id != PPT_PricePriceType.CostPriceExternalAgent
                            && (pobj.PRI_PPT_Id != PPT_PricePriceType.FuelOrEnergyExtra || pobj.PRI_PAS_Id == 0) && pobj.PRI_PPT_Id != PPT_PricePriceType.ROUTInsionFuelOrEnergyExtra && pobj.PRI_PPT_Id != PPT_PricePriceType.EXTERNAL_AGENT_GROUP_COST)
                            || (pobj.PRI_PPT_Id == PPT_PricePriceType.ADDITIONALSERVICE || (pobj.PRI_PPT_Id == PPT_PricePriceType.FuelOrEnergyExtra && pobj.PRI_PAS_Id != 0)))
                            total += pobj.PRI_ResourceValue_Pricelist;
                    break;
                case PriceCurrency.Customer:
                    foreach (var pobj in _priceObjects)
                        if ((pobj.PRI_PPT_Id != PPT_PricePriceType.ADDITIONALSERVICE && pobj.PRI_PPT_Id != PPT_PricePriceType.RESTIME && pobj.PRI_PPT_Id != PPT_PricePriceType.RESTIMEPAUSE && pobj.PRI_PPT_Id != PPT_PricePriceType.CostPriceExternalAgent
                            && (pobj.PRI_PPT_Id != PPT_PricePriceType.FuelOrEnergyExtra || pobj.PRI_PAS_Id == 0) && pobj.PRI_PPT_Id != PPT_PricePriceType.ROUTInsionFuelOrEnergyExtra && pobj.PRI_PPT_Id != PPT_PricePriceType.EXTERNAL_AGENT_GROUP_COST)
                            || (pobj.PRI_PPT_Id == PPT_PricePriceType.ADDITIONALSERVICE || (pobj.PRI_PPT_Id == PPT_PricePriceType.FuelOrEnergyExtra && pobj.PRI_PAS_Id != 0)))
                            total += pobj.PRI_ResourceValue_Customer;
                    break;
            }
            return total;
        }

        /// <summary>
        /// Sums the total resource prices except the fuel extra
        /// </summary>
        /// <returns>The total resource price without the fuel extra</returns>
        public Decimal SumPriceResourceWithoutFuelExtra(PriceCurrency currency)
        {
            // Adds PRI_ResourceValue for every row except the two fuel or energy extra types;
            // external agent cost rows are counted here.
            Decimal total = 0;

            if (currency == PriceCurrency.PriceList && IsMultipleCurrencies()) return total;

            switch (currency)
            {
                case PriceCurrency.Standard:
                    foreach (var pobj in _priceObjects)
						if (pobj.PRI_PPT_Id != PPT_PricePriceType.FuelOrEnergyExtra && pobj.PRI_PPT_Id != PPT_PricePriceType.ROUTInsionFuelOrEnergyExtra)
                            total += pobj.PRI_ResourceValue_Standard;
                    break;
                case PriceCurrency.PriceList:
                    foreach (var pobj in _priceObjects)
                        if (pobj.PRI_PPT_Id != PPT_PricePriceType.FuelOrEnergyExtra && pobj.PRI_PPT_Id != PPT_PricePriceType.ROUTInsionFuelOrEnergyExtra)
                            total += pobj.PRI_ResourceValue_Pricelist;
                    break;
                case PriceCurrency.Customer:
                    foreach (var pobj in _priceObjects)
                        if (pobj.PRI_PPT_Id != PPT_PricePriceType.FuelOrEnergyExtra && pobj.PRI_PPT_Id != PPT_PricePriceType.ROUTInsionFuelOrEnergyExtra)
                            total += pobj.PRI_ResourceValue_Customer;
                    break;
            }
            return total;
        }

        /// <summary>
        /// Despite the name, only ADDITIONALSERVICE rows are counted, and their PRI_Price amount is
        /// summed, not their resource value.
        /// </summary>
        public Decimal SumPriceResourceAddServiceWithoutFuelExtra(PriceCurrency currency)
        {
            Decimal total = 0;

            if (currency == PriceCurrency.PriceList && IsMultipleCurrencies()) return total;

            switch (currency)
            {
                case PriceCurrency.Standard:
                    foreach (var pobj in _priceObjects)
                        if (pobj.PRI_PPT_Id == PPT_PricePriceType.ADDITIONALSERVICE)
                            total += pobj.PRI_Price_Standard;
                    break;
                case PriceCurrency.PriceList:
                    foreach (var pobj in _priceObjects)
                        if (pobj.PRI_PPT_Id == PPT_PricePriceType.ADDITIONALSERVICE)
                            total += pobj.PRI_Price_Pricelist;
                    break;
                case PriceCurrency.Customer:
                    foreach (var pobj in _priceObjects)
                        if (pobj.PRI_PPT_Id == PPT_PricePriceType.ADDITIONALSERVICE)
                            total += pobj.PRI_Price_Customer;
                    break;
            }
            return total;
        }


        /// <summary>
        /// Sums the total value of the fuel extra
        /// </summary>
        /// <returns>The total value of the fuel extra</returns>
        public Decimal SumFuelExtra(PriceCurrency currency = PriceCurrency.Standard, bool includeCorrectionFuelExtra = true)
        {
            // Counts FuelOrEnergyExtra rows, and the correction fuel extra type only while
            // includeCorrectionFuelExtra is true. There is no multiple-currency guard, so a
            // price-list total is summed whatever the rows' price-list currencies.
            Decimal total = 0;

            switch (currency)
            {
                case PriceCurrency.Standard:
                    foreach (var pobj in _priceObjects)
						if (pobj.PRI_PPT_Id == PPT_PricePriceType.FuelOrEnergyExtra || (pobj.PRI_PPT_Id == PPT_PricePriceType.ROUTInsionFuelOrEnergyExtra && includeCorrectionFuelExtra))
                            total += pobj.PRI_Price_Standard;
                    break;
                case PriceCurrency.PriceList:
                    foreach (var pobj in _priceObjects)
						if (pobj.PRI_PPT_Id == PPT_PricePriceType.FuelOrEnergyExtra || (pobj.PRI_PPT_Id == PPT_PricePriceType.ROUTInsionFuelOrEnergyExtra && includeCorrectionFuelExtra))
                            total += pobj.PRI_Price_Pricelist;
                    break;
                case PriceCurrency.Customer:
                    foreach (var pobj in _priceObjects)
						if (pobj.PRI_PPT_Id == PPT_PricePriceType.FuelOrEnergyExtra || (pobj.PRI_PPT_Id == PPT_PricePriceType.ROUTInsionFuelOrEnergyExtra && includeCorrectionFuelExtra))
                            total += pobj.PRI_Price_Customer;
                    break;
            }
            return total;
        }

        /// <summary>
        /// Sums the total value of the currency extra
        /// </summary>
        /// <returns>The total value of the currency extra</returns>
        public Decimal SumCurrencyExtra()
        {
            return SumCurrencyExtra(PriceCurrency.Standard);
        }

        /// <summary>
        /// Adds PRI_Price for both currency-difference extra types. The price-list total is 0
        /// whenever any two rows, cost rows included, differ in price-list currency.
        /// </summary>
        public Decimal SumCurrencyExtra(PriceCurrency currency)
        {
            Decimal total = 0;

            if (currency == PriceCurrency.PriceList && IsMultipleCurrencies()) return total;

            switch (currency)
            {
                case PriceCurrency.Standard:
                    foreach (var pobj in _priceObjects)
                        if (pobj.PRI_PPT_Id == PPT_PricePriceType.CurrencyDifferExtra || pobj.PRI_PPT_Id == PPT_PricePriceType.ROUTInsionCurrencyDifferExtra)
                            total += pobj.PRI_Price_Standard;
                    break;
                case PriceCurrency.PriceList:
                    foreach (var pobj in _priceObjects)
                        if (pobj.PRI_PPT_Id == PPT_PricePriceType.CurrencyDifferExtra || pobj.PRI_PPT_Id == PPT_PricePriceType.ROUTInsionCurrencyDifferExtra)
                            total += pobj.PRI_Price_Pricelist;
                    break;
                case PriceCurrency.Customer:
                    foreach (var pobj in _priceObjects)
                        if (pobj.PRI_PPT_Id == PPT_PricePriceType.CurrencyDifferExtra || pobj.PRI_PPT_Id == PPT_PricePriceType.ROUTInsionCurrencyDifferExtra)
                            total += pobj.PRI_Price_Customer;
                    break;
            }
            return total;
        }

        public Decimal SumDiscount()
        {
            return SumDiscount(PriceCurrency.Standard);
        }

        /// <summary>
        /// Adds the discount amount of every row with no type filter, so cost rows and extras
        /// contribute too.
        /// </summary>
        public Decimal SumDiscount(PriceCurrency currency)
        {
            Decimal total = 0;

            if (currency == PriceCurrency.PriceList && IsMultipleCurrencies()) return total;

            switch (currency)
            {
                case PriceCurrency.Standard:
                    foreach (var pobj in _priceObjects)
                        total += pobj.PRI_Discount_Standard;
                    break;
                case PriceCurrency.PriceList:
                    foreach (var pobj in _priceObjects)
                        total += pobj.PRI_Discount_Pricelist;
                    break;
                case PriceCurrency.Customer:
                    foreach (var pobj in _priceObjects)
                        total += pobj.PRI_Discount_Customer;
                    break;
            }
            return total;
        }

        /// <summary>
        /// Sums the total discounts except the fuel extra
        /// </summary>
        /// <returns>The total discount without the fuel extra</returns>
        public Decimal SumDiscountWithoutFuelExtra(PriceCurrency currency)
        {
            // Adds the discount amount for every row except the two fuel or energy extra types.
            Decimal total = 0;

            if (currency == PriceCurrency.PriceList && IsMultipleCurrencies()) return total;

            switch (currency)
            {
                case PriceCurrency.Standard:
                    foreach (var pobj in _priceObjects)
						if (pobj.PRI_PPT_Id != PPT_PricePriceType.FuelOrEnergyExtra && pobj.PRI_PPT_Id != PPT_PricePriceType.ROUTInsionFuelOrEnergyExtra)
                            total += pobj.PRI_Discount_Standard;
                    break;
                case PriceCurrency.PriceList:
                    foreach (var pobj in _priceObjects)
                        if (pobj.PRI_PPT_Id != PPT_PricePriceType.FuelOrEnergyExtra && pobj.PRI_PPT_Id != PPT_PricePriceType.ROUTInsionFuelOrEnergyExtra)
                            total += pobj.PRI_Discount_Pricelist;
                    break;
                case PriceCurrency.Customer:
                    foreach (var pobj in _priceObjects)
                        if (pobj.PRI_PPT_Id != PPT_PricePriceType.FuelOrEnergyExtra && pobj.PRI_PPT_Id != PPT_PricePriceType.ROUTInsionFuelOrEnergyExtra)
                            total += pobj.PRI_Discount_Customer;
                    break;
            }
            return total;
        }

        public Decimal SumTax()
        {
            return SumTax(PriceCurrency.Standard);
        }

        /// <summary>
        /// Adds tax for every row except external agent cost rows. Its price-list guard also
        /// ignores cost rows, matching that filter.
        /// </summary>
        public Decimal SumTax(PriceCurrency currency)
        {
            Decimal total = 0;

            if (currency == PriceCurrency.PriceList && IsMultipleCurrenciesPriceOnly()) return total;

            switch (currency)
            {
                case PriceCurrency.Standard:
                    foreach (var pobj in _priceObjects)
                        if (pobj.PRI_PPT_Id != PPT_PricePriceType.EXTERNAL_AGENT_GROUP_COST)
                        total += pobj.PRI_Tax_Standard;
                    break;
                case PriceCurrency.PriceList:
                    foreach (var pobj in _priceObjects)
                        if (pobj.PRI_PPT_Id != PPT_PricePriceType.EXTERNAL_AGENT_GROUP_COST)
                        total += pobj.PRI_Tax_Pricelist;
                    break;
                case PriceCurrency.Customer:
                    foreach (var pobj in _priceObjects)
                        if (pobj.PRI_PPT_Id != PPT_PricePriceType.EXTERNAL_AGENT_GROUP_COST)
                        total += pobj.PRI_Tax_Customer;
                    break;
            }
            return total;
        }

        /// <summary>
        /// Sums the total tax except the fuel extra
        /// </summary>
        /// <returns>The total tax without the fuel extra</returns>
        public Decimal SumTaxWithoutFuelExtra(PriceCurrency currency)
        {
            // Same as SumTax, but the two fuel or energy extra types are left out as well.
            Decimal total = 0;

            if (currency == PriceCurrency.PriceList && IsMultipleCurrenciesPriceOnly()) return total;

            switch (currency)
            {
                case PriceCurrency.Standard:
                    foreach (var pobj in _priceObjects)
                        if (pobj.PRI_PPT_Id != PPT_PricePriceType.FuelOrEnergyExtra && pobj.PRI_PPT_Id != PPT_PricePriceType.ROUTInsionFuelOrEnergyExtra && pobj.PRI_PPT_Id != PPT_PricePriceType.EXTERNAL_AGENT_GROUP_COST)
                            total += pobj.PRI_Tax_Standard;
                    break;
                case PriceCurrency.PriceList:
                    foreach (var pobj in _priceObjects)
                        if (pobj.PRI_PPT_Id != PPT_PricePriceType.FuelOrEnergyExtra && pobj.PRI_PPT_Id != PPT_PricePriceType.ROUTInsionFuelOrEnergyExtra && pobj.PRI_PPT_Id != PPT_PricePriceType.EXTERNAL_AGENT_GROUP_COST)
                            total += pobj.PRI_Tax_Pricelist;
                    break;
                case PriceCurrency.Customer:
                    foreach (var pobj in _priceObjects)
                        if (pobj.PRI_PPT_Id != PPT_PricePriceType.FuelOrEnergyExtra && pobj.PRI_PPT_Id != PPT_PricePriceType.ROUTInsionFuelOrEnergyExtra && pobj.PRI_PPT_Id != PPT_PricePriceType.EXTERNAL_AGENT_GROUP_COST)
                            total += pobj.PRI_Tax_Customer;
                    break;
            }
            return total;
        }

        public Decimal SumPriceItemCost()
        {
            return SumPriceItemCost(PriceCurrency.Standard);
        }

        /// <summary>
        /// Adds PRI_Price for external agent cost rows only, mirroring what SumPrice leaves out
        /// when includeCosts is false.
        /// </summary>
        public Decimal SumPriceItemCost(PriceCurrency currency)
        {
            Decimal total = 0;

            if (currency == PriceCurrency.PriceList && IsMultipleCurrencies()) return total;

            switch (currency)
            {
                case PriceCurrency.Standard:
                    foreach (var pobj in _priceObjects)
                        if (pobj.PRI_PPT_Id == PPT_PricePriceType.EXTERNAL_AGENT_GROUP_COST)
                            total += pobj.PRI_Price_Standard;
                    break;
                case PriceCurrency.PriceList:
                    foreach (var pobj in _priceObjects)
                        if (pobj.PRI_PPT_Id == PPT_PricePriceType.EXTERNAL_AGENT_GROUP_COST)
                            total += pobj.PRI_Price_Pricelist;
                    break;
                case PriceCurrency.Customer:
                    foreach (var pobj in _priceObjects)
                        if (pobj.PRI_PPT_Id == PPT_PricePriceType.EXTERNAL_AGENT_GROUP_COST)
                            total += pobj.PRI_Price_Customer;
                    break;
            }
            return total;
        }

        /// <summary>
        /// The numeric values 1 to 3 select which of the three amount fields the Sum methods and
        /// GetCUR_Id read. Any other cast value yields 0.
        /// </summary>
        public enum PriceCurrency
        {
            Standard = 1,
            PriceList = 2,
            Customer = 3
        }

        /// <summary>
        /// Every notification from this class passes through here with an empty property name
        /// rather than naming a specific property.
        /// </summary>
        protected void OnPriceChanged()
        {
            OnPropertyChanged(string.Empty);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            // Hands this instance, the current PropertyChanged delegate and the name to
            // ClientUtil, which does the actual raising.
            ClientUtil.HandleOnPropertyChanged(this, PropertyChanged, propertyName);
        }

        /// <summary>
        /// Appends a single row built by the factory, without clearing or notifying, and marks the
        /// container as loaded. If the factory throws, nothing is added, the error is logged and
        /// false is returned.
        /// </summary>
        public bool LoadPrice(OrderPrice model)
        {
            try
            {
                _priceObjects.Add(_pricePriceObjectFactory.Create(model));
                _savedPricesLoaded = true;
                return true;
            }
            catch(Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
                return false;
            }
        }

        /// <summary>
        /// Replaces the whole list with rows built from the models. Clear runs first and notifies,
        /// so a null input returns false with an empty list and SavedPricesLoaded false.
        /// </summary>
        public bool LoadSavedPrices(IEnumerable<OrderPrice> models) 
        {
            Clear();
            if (models == null) return false;
            try
            {
                foreach (var m in models)
                {
                    // If the factory throws partway through, the rows already added are discarded
                    // by the second Clear, so the list is never left half loaded.
                    _priceObjects.Add(_pricePriceObjectFactory.Create(m));                    
                }
                // A successful load raises no notification of its own beyond the one from the
                // initial Clear.
                _savedPricesLoaded = true;                
            }
            catch(Exception ex)
            {                
                _cyritiaLogger.LogError(ex, "");
                Clear();
                return false;
            }
            return true;
        }

        public bool LoadSavedPrices()
        {
            // Reads models through the subclass and delegates to the overload above, so its null
            // and failure handling applies here too.
            var models = GetPricesFromDatabase();
            return LoadSavedPrices(models);
        }

        protected bool IsMultipleCurrencies()
        {
            // True when at least two distinct price-list currency ids appear across all rows, cost
            // rows included. For example, ids 5, 5 and 7 give two distinct values. An empty list
            // gives false.
            return _priceObjects.Select(p => p.PRI_CUR_Id_Pricelist).Distinct().Count() > 1;
        }

        protected bool IsMultipleCurrenciesPriceOnly()
        {
            // Same test as IsMultipleCurrencies, but external agent cost rows are ignored, so only
            // the currencies of priced rows decide the result.
            return _priceObjects.Where(x => x.PRI_PPT_Id != PPT_PricePriceType.EXTERNAL_AGENT_GROUP_COST).Select(p => p.PRI_CUR_Id_Pricelist).Distinct().Count() > 1;
        }

        /// <summary>
        /// Raised through OnPropertyChanged after list changes. It may be null when no listener is
        /// attached, and it is passed as is to ClientUtil.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;
    }
}
