/*
 * Keeps the price-list choices of one delivery (customer, region, price list, service type, order
 * date) and answers lookups against the cache for the delivery's office. The derived properties
 * re-read the cache on every access, so changing PLI_Id or PST_Id changes what they return the
 * next time they are read, and some of them build a new collection each time. The four wrapper
 * collections are created once in the constructor and stay empty until the matching Generate
 * method clears and refills them with one wrapper per cache item, each bound to the delivery.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Order.Data;
using Delivery = Cyritia.Main.Order.Data.Delivery;

namespace Cyritia.Main.Order
{
    /// <summary>
    /// Holds the price list choices of one delivery: the price list, service type and the
    /// products, delivery options, capacities and loose items offered for it. The lists are read
    /// from the cache for the delivery's office.
    /// </summary>
    public class PriceListHelper
    {
        private readonly ILooseItemTypeWrapperFactory _looseItemTypeWrapperFactory;
        private readonly ICapacityTypeWrapperFactory _capacityTypeWrapperFactory;
        private readonly IDeliveryOptionWrapperFactory _deliveryOptionWrapperFactory;
        private readonly IProductWrapperFactory _productWrapperFactory;
        private readonly IObservableCollectionExFactory _observableCollectionExFactory;
        private readonly IFilteredListFactory _implementationV2FilteredListFactory;
        private readonly IPriceListHelperTools _priceListHelperTools;
        private readonly ICache _cache;
        /// <summary>
        /// The delivery this helper serves; its office id scopes every cache call and it is handed
        /// to each wrapper that is created.
        /// </summary>
        private readonly Delivery _delivery;

        public PriceListHelper(ILooseItemTypeWrapperFactory looseItemTypeWrapperFactory, ICapacityTypeWrapperFactory capacityTypeWrapperFactory,
            IDeliveryOptionWrapperFactory deliveryOptionWrapperFactory, IProductWrapperFactory productWrapperFactory,
            IObservableCollectionExFactory observableCollectionExFactory, IFilteredListFactory implementationV2FilteredListFactory,
            IPriceListHelperTools priceListHelperTools, ICache cache, Delivery delivery)
        {
            _looseItemTypeWrapperFactory = looseItemTypeWrapperFactory;
            _capacityTypeWrapperFactory = capacityTypeWrapperFactory;
            _deliveryOptionWrapperFactory = deliveryOptionWrapperFactory;
            _productWrapperFactory = productWrapperFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
            _priceListHelperTools = priceListHelperTools;
            _cache = cache;
            _delivery = delivery;
            // These collection instances are never replaced; the Generate methods only clear and
            // refill them, so anything bound to them sees the new contents.
            Products = _observableCollectionExFactory.Create<ProductWrapper>();
            DeliveryOptions = _observableCollectionExFactory.Create<DeliveryOptionWrapper>();
            Capacities = _observableCollectionExFactory.Create<CapacityTypeWrapper>();
            LooseItems = _observableCollectionExFactory.Create<LooseItemTypeWrapper>();
        }

        /// <summary>
        /// Read from the delivery on every access, so the helper always follows the delivery's
        /// current office.
        /// </summary>
        private int OFF_Id => _delivery.OFF_Id;

        public int CUS_Id { get; set; }
        public int REG_Id { get; set; }
        public int PLI_Id { get; set; }
        public int PST_Id { get; set; }
        public LocalDate OrderDate { get; set; }

        /// <summary>
        /// PLI_Id 0 means no price list and yields null without a cache lookup.
        /// </summary>
        public PriceList? PriceList => PLI_Id == 0 ? null : _cache.PriceLists.GetSingle(OFF_Id, PLI_Id);

        public List<PriceList> PriceLists => _cache.PriceLists.GetAll(OFF_Id);

        /// <summary>
        /// The price collections of the chosen price list and service type, fetched anew on each
        /// read.
        /// </summary>
        public List<PriceCollection> PriceCollections => _priceListHelperTools.GetServicePriceCollections(OFF_Id, PLI_Id, PST_Id);

        /// <summary>
        /// Each read builds a new collection, so changes made to one instance are not seen through
        /// a later read.
        /// </summary>
        public ObservableCollectionEx<PriceCollectionCalculation> ManualPriceCollectionCalculations =>
            _observableCollectionExFactory.Create(_priceListHelperTools.GetPriceCollectionCalculationsForPriceList(OFF_Id, PLI_Id));

        public List<Product> PackageTypes => _cache.Products.GetAll(OFF_Id);

        public ObservableCollectionEx<ProductWrapper> Products { get; }
        public ObservableCollectionEx<DeliveryOptionWrapper> DeliveryOptions { get; }
        public ObservableCollectionEx<CapacityTypeWrapper> Capacities { get; }
        public ObservableCollectionEx<LooseItemTypeWrapper> LooseItems { get; }

        /// <summary>
        /// The geo zone collection of the price list's price zone collection; 0 without one.
        /// </summary>
        public int GZC_Id
        {
            get
            {
                var pli = PriceList;
                if (pli == null || pli.PLI_PZC_Id == 0)
                    return 0;
                // An unknown price zone collection also yields 0.
                return _cache.PriceZoneCollections.GetSingle(OFF_Id, pli.PLI_PZC_Id)?.PZC_GZC_Id ?? 0;
            }
        }

        /// <summary>
        /// Each read builds a new view; the filter re-evaluates GZC_Id for each geo zone it tests,
        /// and with GZC_Id 0 only geo zones whose collection id is 0 are kept.
        /// </summary>
        public ListCollectionViewEx<GeoZone> GeoZones =>
            new ListCollectionViewEx<GeoZone>(_observableCollectionExFactory,
                _observableCollectionExFactory.Create(_cache.GeoZones.GetAll(OFF_Id).Where(g => g.GZO_GZC_Id == GZC_Id)));

        /// <summary>
        /// The price zone of the price list's zone collection that holds the geo zone.
        /// </summary>
        public int? GetPriceZoneForGeoZone(int OFF_Id, int GZO_Id)
        {
            var pli = PriceList;
            // Without a price list every price zone of the office counts; otherwise only the zones
            // in the price list's zone collection count. The OFF_Id parameter is used here, not
            // the delivery's office.
            var zoneIds = _cache.PriceZones.GetAll(OFF_Id).Where(z => pli == null || z.PZO_PZC_Id == pli.PLI_PZC_Id).Select(z => z.PZO_Id).ToHashSet();
            // If geo zone 12 is linked to price zones 3 and 8 and only 8 is in the set, the result
            // is 8; the cast to int? makes the result null instead of 0 when no link matches.
            return _cache.PriceZoneGeoZones.GetAll(OFF_Id, GZO_Id).Select(x => x.Model.PZG_PZO_Id).Where(zoneIds.Contains).Cast<int?>().FirstOrDefault();
        }

        /// <summary>
        /// Id 0 is rejected without a cache lookup.
        /// </summary>
        public bool ServiceTypeExists(int PST_Id) => PST_Id != 0 && _cache.ServiceTypes.GetSingle(OFF_Id, PST_Id) != null;

        /// <summary>
        /// Returns 0 when the office has no service types.
        /// </summary>
        public int GetDefaultOrFirstServiceType() => _cache.ServiceTypes.GetDefaultOrFirst(OFF_Id)?.PST_Id ?? 0;

        public bool VehicleTypeExists(int PVT_Id) => PVT_Id != 0 && _cache.PriceVehicleTypes.GetSingle(OFF_Id, PVT_Id) != null;

        public int GetDefaultOrFirstVehicleType() => _cache.PriceVehicleTypes.GetDefaultOrFirst(OFF_Id)?.PVT_Id ?? 0;

        /// <summary>
        /// Reflects only the last GenerateDeliveryOptions call; before any call the set is empty.
        /// </summary>
        public HashSet<int> GetVisibleDeliveryOptionIds() => DeliveryOptions.Select(d => d.DeliveryOption.DEO_Id).ToHashSet();

        public void GenerateProducts()
        {
            // Clearing first means repeated calls do not duplicate entries.
            Products.Clear();
            foreach (var pro in _cache.Products.GetAll(OFF_Id))
                Products.Add(_productWrapperFactory.Create(_delivery, pro));
        }

        public void GenerateDeliveryOptions()
        {
            DeliveryOptions.Clear();
            foreach (var deo in _cache.DeliveryOptions.GetAll(OFF_Id))
                DeliveryOptions.Add(_deliveryOptionWrapperFactory.Create(_delivery, deo));
        }

        public void GenerateCapacities()
        {
            Capacities.Clear();
            foreach (var cat in _cache.CapacityTypes.GetAll(OFF_Id))
                Capacities.Add(_capacityTypeWrapperFactory.Create(_delivery, cat));
        }

        public void GenerateLooseItems()
        {
            LooseItems.Clear();
            foreach (var lit in _cache.LooseItemTypes.GetAll(OFF_Id))
                LooseItems.Add(_looseItemTypeWrapperFactory.Create(_delivery, lit));
        }
    }
}
