/*
 * Builds PriceItem objects for a Delivery by handing each new PriceItem the dependencies this
 * factory holds. Four factories and the price helper arrive wrapped in Lazy, so none of them is
 * created when this factory is constructed. Each one is created the first time Create reads its
 * Value. The factory also passes itself into every PriceItem, so each PriceItem gets this same
 * factory instance.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Order.Price.PriceContainers;
using Cyritia.Main.Order.Price;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data;

/// <summary>
/// Provide methods to create PriceItem instance
/// </summary>
public class PriceItemFactory : IPriceItemFactory
{
    /// <summary>
    /// Each Lazy here is created on its first Value read, which happens inside Create. Later calls
    /// reuse that cached instance, so every PriceItem built by this factory shares it.
    /// </summary>
    private readonly System.Lazy<IListCollectionViewExFactory> _implementationListCollectionViewExFactory;
    private readonly System.Lazy<IResourceCreditingUnitListFactory> _resourceCreditingUnitListFactory;
    private readonly System.Lazy<IResourceCreditingUnitFactory> _resourceCreditingUnitFactory;
    private readonly System.Lazy<IPriceItemPriceContainerFactory> _priceItemPriceContainerFactory;
    /// <summary>
    /// These three are held directly rather than lazily, and the same references go to every
    /// PriceItem that Create builds.
    /// </summary>
    private readonly IOrderDataStructure _orderDataStructureDataSource;
    private readonly ICyritiaLogger _cyritiaLogger;
    private readonly System.Lazy<IPriceUtilHelper> _priceUtilHelper;
    private readonly ICache _cache;

    /// <summary>
    /// Initialize a new instance of PriceItemFactory
    /// </summary>
    /// <param name="implementationListCollectionViewExFactory"></param>
    /// <param name="resourceCreditingUnitListFactory"></param>
    /// <param name="resourceCreditingUnitFactory"></param>
    /// <param name="priceItemPriceContainerFactory"></param>
    /// <param name="orderDataStructureDataSource"></param>
    /// <param name="cyritiaLogger"></param>
    /// <param name="priceUtilHelper"></param>
    /// <param name="cache"></param>
    public PriceItemFactory(
        Lazy<IListCollectionViewExFactory> implementationListCollectionViewExFactory,
        Lazy<IResourceCreditingUnitListFactory> resourceCreditingUnitListFactory,
        Lazy<IResourceCreditingUnitFactory> resourceCreditingUnitFactory,
        Lazy<IPriceItemPriceContainerFactory> priceItemPriceContainerFactory,
        IOrderDataStructure orderDataStructureDataSource,
        ICyritiaLogger cyritiaLogger,
        Lazy<IPriceUtilHelper> priceUtilHelper,
        ICache cache)
    {
        // No argument is checked for null here. A null value is stored as given and only fails
        // later, when Create reads it or a PriceItem uses it.
        _implementationListCollectionViewExFactory = implementationListCollectionViewExFactory;
        _resourceCreditingUnitListFactory = resourceCreditingUnitListFactory;
        _resourceCreditingUnitFactory = resourceCreditingUnitFactory;
        _priceItemPriceContainerFactory = priceItemPriceContainerFactory;
        _orderDataStructureDataSource = orderDataStructureDataSource;
        _cyritiaLogger = cyritiaLogger;
        _priceUtilHelper = priceUtilHelper;
        _cache = cache;
    }

    /// <summary>
    /// Create a new instance of PriceItem
    /// </summary>
    /// <param name="parent">Parent of the object</param>
    /// <param name="USR_Id">User creating the record</param>
    /// <param name="model">PriceItem model used to create instance</param>
    /// <returns>Instance of PriceItem</returns>
    public PriceItem Create(Delivery parent, int? USR_Id = null, Cyritia.Main.Model.Order.PriceItem? model = null)
    {
        // The argument order must match the PriceItem constructor, with this factory passed third.
        // USR_Id and model are passed through unchanged, and either may be null.
        return new PriceItem(_implementationListCollectionViewExFactory.Value, _resourceCreditingUnitListFactory.Value, this, _resourceCreditingUnitFactory.Value, _priceItemPriceContainerFactory.Value, 
            _orderDataStructureDataSource, _cyritiaLogger, _priceUtilHelper.Value, _cache, parent, USR_Id, model);
    }
}
