/*
 * Builds resource helpers, each a new ResourceHelper tied to an OFF_Id and one source object.
 * Every helper it creates shares the one injected cache and the lazily resolved auto-complete
 * helper factory.
 */
namespace Cyritia.Main.Order;

public class ResourceHelperFactory(
    System.Lazy<Data.AutoComplete.IAutoCompleteProviderResourceHelperFactory> autoCompleteProviderResourceHelperFactory,
    Common.ICache cache)
    : IResourceHelperFactory
{
    /// <summary>
    /// Lazy defers resolving the auto-complete factory until the first Create call, and later calls
    /// reuse that same resolved instance.
    /// </summary>
    private readonly System.Lazy<Data.AutoComplete.IAutoCompleteProviderResourceHelperFactory> _autoCompleteProviderResourceHelperFactory = autoCompleteProviderResourceHelperFactory;
    private readonly Common.ICache _cache = cache;

    /// <summary>
    /// Each call returns a fresh helper; the factory keeps no helper of its own. The static type of
    /// the second argument picks the overload here and in the ResourceHelper constructor.
    /// </summary>
    public IResourceHelper Create(int OFF_Id, ResourceHelper.IResourceHelperTarget resourceHelperTarget) =>
        new ResourceHelper(_autoCompleteProviderResourceHelperFactory.Value, _cache, OFF_Id, resourceHelperTarget);

    public IResourceHelper Create(int OFF_Id, Data.Shipment shipment) =>
        new ResourceHelper(_autoCompleteProviderResourceHelperFactory.Value, _cache, OFF_Id, shipment);

    public IResourceHelper Create(int OFF_Id, Data.Damage damage) =>
        new ResourceHelper(_autoCompleteProviderResourceHelperFactory.Value, _cache, OFF_Id, damage);

    public IResourceHelper Create(int OFF_Id, Data.ShipmentExtraResource shipmentExtraResource) =>
        new ResourceHelper(_autoCompleteProviderResourceHelperFactory.Value, _cache, OFF_Id, shipmentExtraResource);

    public IResourceHelper Create(int OFF_Id, Data.ResourceCreditingUnit resourceCreditingUnit) =>
        new ResourceHelper(_autoCompleteProviderResourceHelperFactory.Value, _cache, OFF_Id, resourceCreditingUnit);

    /// <summary>
    /// Takes any IResourceHelperContext, for callers whose source is not one of the data types
    /// above.
    /// </summary>
    public IResourceHelper Create(int OFF_Id, IResourceHelperContext context) =>
        new ResourceHelper(_autoCompleteProviderResourceHelperFactory.Value, _cache, OFF_Id, context);
}
