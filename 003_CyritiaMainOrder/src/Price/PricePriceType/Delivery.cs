/*
 * Prices one delivery: a manual delivery price wins outright, and otherwise each active
 * calculation of the price collection named by PCO_Id runs in sorted order. Every calculation is
 * sent by its price type to address, shipment or whole-delivery pricing, and may fall back along
 * its override chain. Results go into the inherited _priceObjects list, and later calculations can
 * read what earlier ones added there. OrderDelivery must be set before any calculate method is
 * called. At the end, one marker value can clear every result and flag the delivery as
 * price-blocked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common;
using Cyritia.Main.Server.Interfaces.Prices;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Price.PriceMode;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using System.IO;
using Cyritia.Main.Utility;
using Cyritia.Main.Common.CacheItems.ImplementationV2;

namespace Cyritia.Main.Order.Price.PricePriceType
{
    public class Delivery : AbstractPriceType
    {

        protected readonly IShipmentFactory _pricePriceTypeShipmentFactory;
        protected readonly IAddressFactory _pricePriceTypeAddressFactory;
        protected readonly IGenericFactory _genericFactory;
        protected readonly IPriceObjectFactory _pricePriceObjectFactory;
        protected readonly IPrice _priceDataSource;
        protected readonly IPriceListHelperTools _priceListHelperTools;
        protected readonly ICache _cache;

        /// <summary>
        /// Every calculate method reads this without a null check, so it has to be assigned through
        /// OrderDelivery first.
        /// </summary>
        private Data.Delivery _delivery;

        public Delivery(IShipmentFactory pricePriceTypeShipmentFactory,
            IAddressFactory pricePriceTypeAddressFactory,
            IGenericFactory genericFactory,
            IPriceObjectFactory pricePriceObjectFactory,
            IPrice priceDataSource,
            IPriceListHelperTools priceListHelperTools,
            ICache cache)
        {
            _pricePriceTypeShipmentFactory = pricePriceTypeShipmentFactory;
            _pricePriceTypeAddressFactory = pricePriceTypeAddressFactory;
            _genericFactory = genericFactory;
            _pricePriceObjectFactory = pricePriceObjectFactory;
            _priceDataSource = priceDataSource;
            _priceListHelperTools = priceListHelperTools;
            _cache = cache;
        }

        public Data.Delivery OrderDelivery { get => _delivery; set => _delivery = value; }

        /// <summary>
        /// Returns true only if at least one price object is left in _priceObjects at the end, and
        /// false if a required calculation failed or the block check cleared the list.
        /// </summary>
        public bool CalculatePrice(int PCO_Id)
        {
            // Any price object whose PRI_UnitPrice_Pricelist equals this value blocks the whole
            // delivery price below.
            int tryPriceZone = -1;
            // CalculatePccPrice puts ResourceOnDelivery calculations in these lists and counts
            // them as succeeded without adding a price object.
            List<PriceCollectionCalculation> arrRDI_Delivery = new List<PriceCollectionCalculation>();
            List<PriceCollectionCalculation> arrRDI_Shipment = new List<PriceCollectionCalculation>();
            bool hasManualPrice = _delivery.DEL_ManualPrice != null;
            bool hasPricelistEntry;

            // A manual price skips the price collection entirely, so no calculation or override is
            // looked at.
            if (hasManualPrice)
            {
                ActionLog.Pricing.AddLogEntry("Order has manual price: use it");

                // The manual row gets no calculation id (PRI_PCC_Id 0) and is exempt from
                // discount, but fuel and currency extras still apply to it.
                PriceObject poManual = _pricePriceObjectFactory.Create();
                poManual.PRI_PPT_Id = PPT_PricePriceType.Delivery;
                poManual.PRI_PMO_Id = PMO_PriceMode.ManualPricing;
                poManual.PRI_RPC_Id = RPC_ResourcePriceCopyMode.OwnAmounts;
                poManual.PRI_PCC_Id = 0;
                poManual.PRI_NoFuelExtra = false;
                poManual.PRI_NoCurrencyExtra = false;
                poManual.tmp_ExemptFromDiscount = true;
                poManual.PRI_Price_Pricelist = Convert.ToDecimal(_delivery.DEL_ManualPrice);

                _priceObjects.Add(poManual);
            }
            else if (PCO_Id != 0)
            {
                // The collection is looked up in the cache by the delivery's OFF_Id together with
                // PCO_Id.
                PriceCollection priceCollection = _cache.PriceCollections.GetSingle(_delivery.OFF_Id, PCO_Id) ;
                List<PriceCollectionCalculation> pccs;

                pccs = priceCollection.PriceCollectionCalculations;

                // Sorting puts non-acceptfailures before acceptfailures and prioritises no price factor mode
                pccs.Sort((x, y) => {
                    int result = x.PCC_UsePriceFactor.CompareTo(y.PCC_UsePriceFactor);

                    if (result != 0)
                    {
                        return result;
                    }

                    return x.PCC_AcceptFailure.CompareTo(y.PCC_AcceptFailure);
                });

                ActionLog.Pricing.AddLogEntry(string.Format("Price collection has {0} Price CollectionCalculations", pccs.Count));

                // Order matters: a PackageCalculation step sums the price objects added by the
                // calculations before it.
                foreach (PriceCollectionCalculation pcc in pccs)
                {
                    if (pcc.Active != true)
                    {
                        ActionLog.Pricing.AddLogEntry("PriceCollectionCalculation " + pcc.FullName + " is inactive: skip it");
                    }
                    else
                    {
                        // Each top-level calculation starts with a new, empty list of tried
                        // override ids, so override chains from different calculations don't
                        // affect each other.
                        if (!CalculatePccPrice(pcc, new List<int>(), arrRDI_Shipment, arrRDI_Delivery))
                        {
                            // Returning here skips the block check, so price objects from earlier
                            // calculations stay in the list and PriceBlocked keeps its old value.
                            if (!pcc.PCC_AcceptFailure)
                            {
                                ActionLog.Pricing.AddLogEntry("Price calculation failed and not AcceptFailure");
                                return false;
                            }

                            ActionLog.Pricing.AddLogEntry("Price calculation failed, AcceptFailure is set");
                        }
                        else
                        {
                            ActionLog.Pricing.AddLogEntry("Price calculation succeeded");
                        }
                    }
                }
            }

            hasPricelistEntry = false;
            // Example: if one of three price objects has PRI_UnitPrice_Pricelist equal to -1, all
            // three are removed, PriceBlocked becomes true and the method returns false.
            foreach (PriceObject po in _priceObjects)
            {
                if (po.PRI_UnitPrice_Pricelist == tryPriceZone)
                {
                    _priceObjects.Clear();
                    hasPricelistEntry = true;
                    break;
                }
            }

            _delivery.PriceBlocked = hasPricelistEntry;

            if (_priceObjects.Count == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }


        /// <summary>
        /// Runs one calculation by its price type (PCP_PPT_Id) and, for whole-delivery modes that
        /// fail, retries with PCC_PCC_Id_Override. triedPccs holds the override ids already
        /// followed, which stops a cycle in the chain.
        /// </summary>
        private bool CalculatePccPrice(PriceCollectionCalculation pcc, List<int> triedPccs, List<PriceCollectionCalculation> arrRDI_Shipment, List<PriceCollectionCalculation> arrRDI_Delivery)
        {
            // Inactive calculations fail here, whether they come from the collection or from an
            // override chain.
            if (!pcc.PCC_Active)
            {
                return false;
            }

            ActionLog.Pricing.AddLogEntry("Performing price calculation for " + pcc.FullName);

            bool blnCalculatedPrice;

            switch (pcc.PCP_PPT_Id)
            {
                case PPT_PricePriceType.Address:
                    ActionLog.Pricing.AddLogEntry(pcc.FullName + " applies to Address");

                    // Address and non-resource shipment results are returned directly, so the
                    // override step at the end never runs for them; address pricing follows its
                    // own override chain.
                    return CalculateDependent_Address(pcc);

                case PPT_PricePriceType.Shipment:
                    ActionLog.Pricing.AddLogEntry(pcc.FullName + " applies to Shipment");

                    // ResourceOnDelivery shipment calculations are only recorded and count as
                    // success.
                    if (pcc.PCP_PMO_Id == PMO_PriceMode.ResourceOnDelivery)
                    {
                        arrRDI_Shipment.Add(pcc);
                        blnCalculatedPrice = true;
                    }
                    else
                    {
                        return CalculateDependent_Shipment(pcc);
                    }

                    break;

                case PPT_PricePriceType.Delivery:
                    int intPriceZone;

                    ActionLog.Pricing.AddLogEntry(pcc.FullName + " applies to Order");

                    intPriceZone = _priceListHelperTools.GetPriceZoneCollection(_delivery.OFF_Id, _delivery.DEL_PLI_Id, _delivery.DEL_PST_Id, pcc.PCC_Id);

                    ActionLog.Pricing.AddLogEntry(pcc.FullName + " is price mode " + pcc.PCP_PMO_Id.ToString());

                    switch (pcc.PCP_PMO_Id)
                    {
                        case PMO_PriceMode.ResourceOnDelivery:

                            arrRDI_Delivery.Add(pcc);
                            blnCalculatedPrice = true;

                            break;

                        // Package pricing gets the sums of the price-list and resource amounts
                        // added so far. Example: earlier objects at 100 and 50 give the generic
                        // calculator a decPriceList of 150.
                        case PMO_PriceMode.PackageCalculation:

                            Generic generic;

                            generic = _genericFactory.Create(PPT_PricePriceType.Delivery);

                            decimal decPriceList = 0;
                            decimal decResourcePriceList = 0;

                            foreach (PriceObject po in _priceObjects)
                            {
                                decPriceList += po.PRI_Price_Pricelist;
                                decResourcePriceList += po.PRI_ResourceValue_Pricelist;
                            }

                            if (!generic.CalculatePrices(pcc, _delivery, decPriceList, decResourcePriceList))
                            {
                                blnCalculatedPrice = false;
                            }
                            else
                            {
                                // The package result is only appended when the generic calculation
                                // succeeds.
                                _priceObjects.AddRange(generic.PriceObjects);
                                blnCalculatedPrice = true;
                            }

                            break;

                        // Any other price mode on a delivery-level calculation fails without
                        // trying an override.
                        default:
                            return false;
                    }

                    break;

                default:
                    return false;
            }

            if (blnCalculatedPrice)
            {
                return true;
            }
            else
            {
                // Follows an override at most once per id in this chain, and the id is added
                // before the recursive call. A zero override or an id already tried ends the chain
                // with failure.
                if (pcc.PCC_PCC_Id_Override != 0 && !triedPccs.Contains(pcc.PCC_PCC_Id_Override))
                {
                    PriceCollectionCalculation pccOverride = _cache.PriceCollectionCalculations.GetSingle(pcc.OFF_Id,pcc.PCC_PCC_Id_Override);

                    triedPccs.Add(pcc.PCC_PCC_Id_Override);
                    return CalculatePccPrice(pccOverride, triedPccs, arrRDI_Shipment, arrRDI_Delivery);
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Tags a non-null result with the given price type and appends it, returning false for
        /// null.
        /// </summary>
        private bool CheckResult(PriceObject pobj, PPT_PricePriceType pricePriceType)
        {
            if (pobj != null)
            {
                pobj.PRI_PPT_Id = pricePriceType;
                _priceObjects.Add(pobj);

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Adds one total-mode row for the trash price and always returns true.
        /// </summary>
        public bool CalculateTrashPrice(int PCO_Id)
        {
            PriceObject priceTemp = _pricePriceObjectFactory.Create();

            // Credited deliveries get a zero trash price, so a credit note does not charge it
            // again.
            if (_delivery.DEL_DIS_Id == DIS_DeliveryInvoiceStatus.Credited)
            {
                // Reset it to 0 for credit notes
                priceTemp.PRI_Price_Pricelist = 0m;
            }
            else
            {
                priceTemp.PRI_Price_Pricelist = _priceDataSource.GetTrashPrice(_delivery.OFF_Id, PCO_Id);
            }
            priceTemp.PRI_PMO_Id = PMO_PriceMode.Total;
            priceTemp.PRI_PPT_Id = PPT_PricePriceType.Delivery;
            priceTemp.PRI_RPC_Id = RPC_ResourcePriceCopyMode.OwnAmounts;
            priceTemp.PRI_PCC_Id = 0;
            priceTemp.PRI_DEL_Id = _delivery.DEL_Id;

            _priceObjects.Add(priceTemp);

            return true;
        }

        /// <summary>
        /// Prices each address that is not marked for deletion. Each address tries the calculation
        /// and then its overrides until one succeeds. Results are kept in a temporary list and
        /// added only if no required address fails.
        /// </summary>
        private bool CalculateDependent_Address(PriceCollectionCalculation pcc)
        {
            int priceZone;
            int i = 0;
            List<PriceObject> tmpPriceObjects = new List<PriceObject>();

            for (i = 0; i < _delivery.Addresses.ActiveItems.Count; i++)
            {
                if (!_delivery.Addresses.ActiveItems[i].Delete)
                {
                    Address address = _pricePriceTypeAddressFactory.Create();
                    address.OrderAddress = _delivery.Addresses.ActiveItems[i];
                    
                    bool calculated = false;

                    // thisPCC moves along the override chain for this address only; the next
                    // address starts again from pcc.
                    PriceCollectionCalculation thisPCC = pcc;

                    List<int> ids = new List<int>();
                    // The loop ends on success, on an inactive calculation, or when thisPCC's id
                    // was already tried. With no override, thisPCC stays the same, its id is
                    // already in ids, and the loop stops.
                    do
                    {
                        ids.Add(thisPCC.PCC_Id);

                        // The price zone uses the calculation's own PLI_Id, not the delivery's
                        // DEL_PLI_Id.
                        priceZone = _priceListHelperTools.GetPriceZoneCollection(_delivery.OFF_Id, thisPCC.PLI_Id, _delivery.DEL_PST_Id, thisPCC.PCC_Id);

                        calculated = address.CalculatePrices(thisPCC, priceZone);
                        if (calculated)
                        {
                            tmpPriceObjects.AddRange(address.GetPrices());
                        }
                        else if (thisPCC.PCC_PCC_Id_Override != 0)
                        {
                            thisPCC = _cache.PriceCollectionCalculations.GetSingle(thisPCC.OFF_Id, thisPCC.PCC_PCC_Id_Override);
                        }
                    }
                    while (thisPCC.PCC_Active && !calculated && !ids.Contains(thisPCC.PCC_Id));

                    // Whether a failure is acceptable is read from the original calculation, not
                    // from the override that was tried last. A failing address is skipped when
                    // AcceptFailure is set.
                    if (!calculated && !pcc.PCC_AcceptFailure)
                    {
                        return false;
                    }
                    
                }

                
            }

            // Returns true even if no address was priced.
            _priceObjects.AddRange(tmpPriceObjects);

            return true;
        }

        /// <summary>
        /// Prices every shipment that is not deleted, not trashed, has no customer manual price and
        /// matches the calculation's shipment type (NotSpecified matches all). Returns true only if
        /// at least one price object was produced.
        /// </summary>
        private bool CalculateDependent_Shipment(PriceCollectionCalculation pcc)
        {

            int priceZone;
            int i = 0;
            List<PriceObject> tmpPriceObjects = new List<PriceObject>();

            // One price zone, from the calculation's price list, is used for every shipment.
            priceZone = _priceListHelperTools.GetPriceZoneCollection(_delivery.OFF_Id, pcc.PLI_Id, _delivery.DEL_PST_Id, pcc.PCC_Id);

            for (i = 0; i < _delivery.Shipments.Count; i++)
            {
                Data.Shipment shipment = _delivery.Shipments[i];
                // Don't bill for trashed
                if (!shipment.Delete && !shipment.SHI_Trashed && (!shipment.SHI_CustomerManualPrice.HasValue))
                if (pcc.PCC_STY_Id == STY_ShipmentType.NotSpecified || shipment.SHI_STY_Id == pcc.PCC_STY_Id)
                {
                    Shipment pricePriceTypeShipment = _pricePriceTypeShipmentFactory.Create();
                    pricePriceTypeShipment.OrderShipment = _delivery.Shipments[i];

                    // The shipment calculator also gets the list of price objects gathered for
                    // earlier shipments.
                    if (pricePriceTypeShipment.CalculatePrice(pcc, priceZone, tmpPriceObjects))
                    {
                        tmpPriceObjects.AddRange(pricePriceTypeShipment.GetPrices());
                    }
                    else
                    {
                        // A required failure returns before anything is added to _priceObjects.
                        if (!pcc.PCC_AcceptFailure)
                            return false;
                    }
                }
            }

            _priceObjects.AddRange(tmpPriceObjects);

            return tmpPriceObjects.Count > 0;
        }

    }
}
