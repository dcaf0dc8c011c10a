/*
 * Builds DeliveryPriceItem wrappers that share the cache. The accounting helper factory is
 * resolved from the Lazy on the first Create, and that one instance is reused for every later
 * item.
 */
namespace Cyritia.Main.Order.ReportData.Invoices;

public class DeliveryPriceItemFactory : IDeliveryPriceItemFactory
{
	private readonly System.Lazy<IAccountingRowHelperFactory> _invoicesAccountingRowHelperFactory;
	private readonly Common.ICache _cache;

	public DeliveryPriceItemFactory(System.Lazy<IAccountingRowHelperFactory> invoicesAccountingRowHelperFactory,
		Common.ICache cache)
	{
		_invoicesAccountingRowHelperFactory = invoicesAccountingRowHelperFactory;
		_cache = cache;
	}

	public DeliveryPriceItem Create(Model.ReportData.Invoices.DeliveryPriceItem model)
	{
		return new DeliveryPriceItem(_invoicesAccountingRowHelperFactory.Value, _cache, model);
	}
}
