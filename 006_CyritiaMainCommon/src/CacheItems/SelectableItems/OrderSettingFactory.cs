/*
 * Builds OrderSetting cache items, either empty or filled from a cache model, and hands each one
 * the shared ICache and the two factories. The factories are held as Lazy values and resolved
 * through Value only when Create runs, so building this factory does not build them.
 */
using Cyritia.Main.Common.CacheItems.Data;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class OrderSettingFactory : IOrderSettingFactory
{
    /// <summary>
    /// Resolved on each Create call through Value; Lazy builds the factory on the first call and
    /// reuses it on later ones.
    /// </summary>
    private readonly Lazy<IFormFlowInfoFactory> _formFlowInfoFactory;
    private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
    private readonly ICache _cache;

    public OrderSettingFactory(
        Lazy<IFormFlowInfoFactory> formFlowInfoFactory,
        Lazy<IObservableCollectionExFactory> observableCollectionExFactory,
        ICache cache)
    {
        _formFlowInfoFactory = formFlowInfoFactory;
        _observableCollectionExFactory = observableCollectionExFactory;
        _cache = cache;
    }

    public OrderSetting Create()
    {
        return new OrderSetting(_formFlowInfoFactory.Value, _observableCollectionExFactory.Value, _cache);
    }

    public OrderSetting Create(Model.Cache.OrderSetting model)
    {
        // Same dependencies as the parameterless overload, plus the model that the new item is
        // built from.
        return new OrderSetting(_formFlowInfoFactory.Value, _observableCollectionExFactory.Value, _cache, model);
    }
}
