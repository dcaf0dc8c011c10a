/*
 * Builds DeliveryCorrection objects and hands each one the same set of collaborators plus this
 * factory itself. Most collaborators are held as Lazy wrappers and are only resolved through Value
 * when a Create overload runs, so building the factory does not build them. The first overload
 * returns an empty correction. The second attaches the correction to a parent Delivery and, if a
 * model is given, passes it along to be loaded.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Order.Price;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data;

public class DeliveryCorrectionFactory : IDeliveryCorrectionFactory
{
    /// <summary>
    /// Lazy defers creating each collaborator until the first Create call reads Value; after that
    /// the same Lazy keeps returning the instance it created first.
    /// </summary>
    private readonly Lazy<IResourcePriceFactory> _priceResourcePriceFactory;
    private readonly Lazy<ICustomerPriceFactory> _customerPriceFactory;
    private readonly Lazy<ICorrectionCreditingUnitFactory> _correctionCreditingUnitFactory;
    private readonly Lazy<Lists.IListBaseFactory> _listBaseFactory;
    private readonly Lazy<IFilteredListFactory> _implementationV2FilteredListFactory;
    private readonly Lazy<IDeliveryInvoiceInformationFactory> _deliveryInvoiceInformationFactory;
    private readonly Lazy<IDeliveryHelper> _deliveryHelper;
    private readonly Lazy<Price.PriceContainers.ICorrectionPriceContainerFactory> _correctionPriceContainerFactory;
    /// <summary>
    /// These four are used as injected and passed straight through without deferral.
    /// </summary>
    private readonly IOrderDataStructure _orderDataStructureDataSource;
    private readonly ICache _cache;
    private readonly IGlobalData _globalData;
    private readonly ICyritiaLogger _cyritiaLogger;

    /// <summary>
    /// The parameter order differs from the order in which Create passes the values on, for example
    /// deliveryHelper comes after the logger here but after the data source there, so match
    /// arguments by name when editing.
    /// </summary>
    public DeliveryCorrectionFactory(
            Lazy<IResourcePriceFactory> priceResourcePriceFactory,
            Lazy<ICustomerPriceFactory> customerPriceFactory,
            Lazy<ICorrectionCreditingUnitFactory> correctionCreditingUnitFactory,
            Lazy<Lists.IListBaseFactory> listBaseFactory,
            Lazy<Price.PriceContainers.ICorrectionPriceContainerFactory> correctionPriceContainerFactory,
            Lazy<IFilteredListFactory> implementationV2FilteredListFactory,
            Lazy<IDeliveryInvoiceInformationFactory> deliveryInvoiceInformationFactory,

            IOrderDataStructure orderDataStructureDataSource,
            ICyritiaLogger cyritiaLogger,
            Lazy<IDeliveryHelper> deliveryHelper,
            ICache cache,
            IGlobalData globalData)
    {
        _priceResourcePriceFactory = priceResourcePriceFactory;
        _customerPriceFactory = customerPriceFactory;
        _correctionCreditingUnitFactory = correctionCreditingUnitFactory;
        _listBaseFactory = listBaseFactory;
        _correctionPriceContainerFactory = correctionPriceContainerFactory;
        _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
        _deliveryInvoiceInformationFactory = deliveryInvoiceInformationFactory;
        _orderDataStructureDataSource = orderDataStructureDataSource;
        _cyritiaLogger = cyritiaLogger;
        _deliveryHelper = deliveryHelper;
        _cache = cache;
        _globalData = globalData;
    }

    /// <summary>
    /// Create a new delivery object, with no data preloaded. Can be populated from db or outside object.
    /// </summary>
    /// <returns></returns>
    public DeliveryCorrection Create()
    {
        // Each Value read resolves its Lazy on first use, so the first Create call pays for
        // building any collaborators not yet created. Passing this gives the correction a
        // reference back to its own factory.
        return new DeliveryCorrection(
            _priceResourcePriceFactory.Value,
            _customerPriceFactory.Value,
            this,
            _correctionCreditingUnitFactory.Value,
            _listBaseFactory.Value,
            _correctionPriceContainerFactory.Value,
            _implementationV2FilteredListFactory.Value,
            _deliveryInvoiceInformationFactory.Value,
            _orderDataStructureDataSource,
            _cyritiaLogger,
            _deliveryHelper.Value,
            _cache,
            _globalData);
    }

    /// <summary>
    /// Create a new delivery correction object. If a model is provided, the object populated with that value, otherwise empty.
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="model">Optional</param>
    /// <returns></returns>
    public DeliveryCorrection Create(Delivery parent, Model.Order.DeliveryCorrection? model = null)
    {
        // Same arguments in the same order as the empty overload, with parent and model appended.
        // Passing null for model has the same effect as leaving it out.
        return new DeliveryCorrection(
            _priceResourcePriceFactory.Value,
            _customerPriceFactory.Value,
            this,
            _correctionCreditingUnitFactory.Value,
            _listBaseFactory.Value,
            _correctionPriceContainerFactory.Value,
            _implementationV2FilteredListFactory.Value,
            _deliveryInvoiceInformationFactory.Value,
            _orderDataStructureDataSource,
            _cyritiaLogger,
            _deliveryHelper.Value,
            _cache,
            _globalData, parent, model);
    }
}
