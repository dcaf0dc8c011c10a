/*
 * Builds Shipment objects by handing each new instance the full set of services it needs. Sixteen
 * services are held as Lazy wrappers and read through Value only inside Create, so none of them is
 * resolved until the first shipment is made. The other eight are passed straight through. Both
 * Create overloads pass the same arguments in the same order; the second adds a parent Delivery
 * and an optional model. The factory also passes itself, so each shipment receives the factory as
 * one of its collaborators.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Order.Price;
using Cyritia.Main.Order.ResourceCrediting;
using Cyritia.Main.Order.ResourceCrediting.CreditingCorrectionHelper;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Server.Interfaces.Prices;
using Cyritia.Main.Utility;
using Cyritia.Main.Report.Items;

namespace Cyritia.Main.Order.Data;

/// <summary>
/// Keeps no state besides its injected services, so one instance can serve any number of Create
/// calls, and every Shipment it builds receives the same service instances.
/// </summary>
public class ShipmentFactory : IShipmentFactory
{
    /// <summary>
    /// The first read of a Lazy wrapper's Value produces the service, and later reads return that
    /// cached instance, so all shipments share one instance of each service.
    /// </summary>
    private readonly System.Lazy<IResourceCreditingUnitListFactory> _resourceCreditingUnitListFactory;
    private readonly System.Lazy<IShipmentExtraResourceFactory> _shipmentExtraResourceFactory;
    private readonly System.Lazy<ICreditingCorrectionFactory> _creditingCorrectionFactory;
    /// <summary>
    /// This field and the V2 field below have interfaces with the same short name, which is why
    /// both are written with their full namespaces.
    /// </summary>
    private readonly System.Lazy<Cyritia.Main.Common.CacheItems.Implementation.IFilteredListFactory> _implementationFilteredListFactory;
    private readonly System.Lazy<IResourcePriceFactory> _priceResourcePriceFactory;
    private readonly System.Lazy<IConsignmentInformationFactory> _consignmentInformationFactory;
    private readonly System.Lazy<IResourceCreditingUnitManagerFactory> _resourceCreditingUnitManagerFactory;
    private readonly System.Lazy<IWorkingSessionFactory> _dataWorkingSessionFactory;
    private readonly System.Lazy<IPriceObjectFactory> _pricePriceObjectFactory;
    private readonly System.Lazy<IResourceHelperFactory> _resourceHelperFactory;
    private readonly System.Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
    private readonly System.Lazy<IListBaseFactory> _listBaseFactory;
    private readonly System.Lazy<Cyritia.Main.Common.CacheItems.ImplementationV2.IFilteredListFactory> _implementationV2FilteredListFactory;
    private readonly System.Lazy<IReportItemBarCodeFactory> _reportItemBarCodeFactory;
    private readonly System.Lazy<IAddressFactory> _dataAddressFactory;
    /// <summary>
    /// Held directly rather than lazily, so these services already exist when the factory is
    /// constructed.
    /// </summary>
    private readonly IOrderDataStructure _orderDataStructureDataSource;
    private readonly IPrice _priceDataSource;
    private readonly ICreditingCorrection _creditingCorrectionDataSource;
    private readonly IOrder _orderDataSource;
    private readonly ICyritiaLogger _cyritiaLogger;
    private readonly System.Lazy<Cyritia.Main.Order.DispatchV2.Action.IDriverMessageAction> _driverMessageAction;
    private readonly ICache _cache;
    private readonly IGlobalData _globalData;
    private readonly IDeliveryFactory _deliveryFactory;

    /// <summary>
    /// Only stores the arguments and resolves none of the Lazy wrappers; that first happens inside
    /// Create.
    /// </summary>
    public ShipmentFactory(System.Lazy<IResourceCreditingUnitListFactory> resourceCreditingUnitListFactory, 
        System.Lazy<IShipmentExtraResourceFactory> shipmentExtraResourceFactory,
        System.Lazy<ICreditingCorrectionFactory> creditingCorrectionFactory,
        System.Lazy<Cyritia.Main.Common.CacheItems.Implementation.IFilteredListFactory> implementationFilteredListFactory,
        System.Lazy<IResourcePriceFactory> priceResourcePriceFactory,
        System.Lazy<IConsignmentInformationFactory> consignmentInformationFactory,        
        System.Lazy<IResourceCreditingUnitManagerFactory> resourceCreditingUnitManagerFactory,
        System.Lazy<IWorkingSessionFactory> dataWorkingSessionFactory, 
        System.Lazy<IPriceObjectFactory> pricePriceObjectFactory, 
        System.Lazy<IResourceHelperFactory> resourceHelperFactory,
        System.Lazy<IObservableCollectionExFactory> observableCollectionExFactory,
        System.Lazy<IListBaseFactory> listBaseFactory,
        System.Lazy<Cyritia.Main.Common.CacheItems.ImplementationV2.IFilteredListFactory> implementationV2FilteredListFactory,
        System.Lazy<IReportItemBarCodeFactory> reportItemBarCodeFactory,
        System.Lazy<IAddressFactory> dataAddressFactory,
        IOrderDataStructure orderDataStructureDataSource, IPrice priceDataSource, ICreditingCorrection creditingCorrectionDataSource, IOrder orderDataSource, ICyritiaLogger cyritiaLogger, System.Lazy<Cyritia.Main.Order.DispatchV2.Action.IDriverMessageAction> driverMessageAction, ICache cache, IGlobalData globalData, IDeliveryFactory deliveryFactory)
    {
        _resourceCreditingUnitListFactory = resourceCreditingUnitListFactory;
        _shipmentExtraResourceFactory = shipmentExtraResourceFactory;
        _creditingCorrectionFactory = creditingCorrectionFactory;
        _implementationFilteredListFactory = implementationFilteredListFactory;
        _priceResourcePriceFactory = priceResourcePriceFactory;
        _consignmentInformationFactory = consignmentInformationFactory;
        _resourceCreditingUnitManagerFactory = resourceCreditingUnitManagerFactory;
        _dataWorkingSessionFactory = dataWorkingSessionFactory;
        _pricePriceObjectFactory = pricePriceObjectFactory;
        _resourceHelperFactory = resourceHelperFactory;
        _observableCollectionExFactory = observableCollectionExFactory;
        _listBaseFactory = listBaseFactory;
        _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
        _reportItemBarCodeFactory = reportItemBarCodeFactory;
        _dataAddressFactory = dataAddressFactory;
        _orderDataStructureDataSource = orderDataStructureDataSource;
        _priceDataSource = priceDataSource;
        _creditingCorrectionDataSource = creditingCorrectionDataSource;
        _orderDataSource = orderDataSource;
        _cyritiaLogger = cyritiaLogger;
        _driverMessageAction = driverMessageAction;
        _cache = cache;
        _globalData = globalData;
        _deliveryFactory = deliveryFactory;
    }

    /// <summary>
    /// Builds a shipment with no parent Delivery and no model. Any Lazy wrapper read here for the
    /// first time is resolved during this call, so an exception thrown while building that service
    /// comes out of Create.
    /// </summary>
    public Shipment Create()
    {
        // The arguments must match the Shipment constructor by position, with this factory passed
        // tenth, between the price object factory and the resource helper factory. The overload
        // below repeats the same list, so a new dependency has to be added in both calls.
        return new Shipment(_resourceCreditingUnitListFactory.Value, _shipmentExtraResourceFactory.Value, _creditingCorrectionFactory.Value,
            _implementationFilteredListFactory.Value, _priceResourcePriceFactory.Value, _consignmentInformationFactory.Value,
            _resourceCreditingUnitManagerFactory.Value, _dataWorkingSessionFactory.Value, _pricePriceObjectFactory.Value, this,
            _resourceHelperFactory.Value, _observableCollectionExFactory.Value,
            _listBaseFactory.Value, _implementationV2FilteredListFactory.Value, _reportItemBarCodeFactory.Value,
            _dataAddressFactory.Value, _orderDataStructureDataSource, _priceDataSource,
            _creditingCorrectionDataSource, _orderDataSource, _cyritiaLogger, _driverMessageAction.Value, _cache, _globalData, _deliveryFactory);
    }

    /// <summary>
    /// The given Delivery is forwarded as the parent. The model defaults to null and is passed on
    /// unchanged, so how a missing model is handled is left to the Shipment constructor.
    /// </summary>
    public Shipment Create(Delivery parent, Cyritia.Main.Model.Order.Shipment model = null)
    {
        // Differs from the call above only by the trailing parent and model arguments.
        return new Shipment(_resourceCreditingUnitListFactory.Value, _shipmentExtraResourceFactory.Value, _creditingCorrectionFactory.Value,
            _implementationFilteredListFactory.Value, _priceResourcePriceFactory.Value, _consignmentInformationFactory.Value,
            _resourceCreditingUnitManagerFactory.Value, _dataWorkingSessionFactory.Value, _pricePriceObjectFactory.Value, this,
            _resourceHelperFactory.Value, _observableCollectionExFactory.Value,
            _listBaseFactory.Value, _implementationV2FilteredListFactory.Value, _reportItemBarCodeFactory.Value,
            _dataAddressFactory.Value, _orderDataStructureDataSource, _priceDataSource,
            _creditingCorrectionDataSource, _orderDataSource, _cyritiaLogger, _driverMessageAction.Value, _cache, _globalData, _deliveryFactory, parent, model);
    }
}
