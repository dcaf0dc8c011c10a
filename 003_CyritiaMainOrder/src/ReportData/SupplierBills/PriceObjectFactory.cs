using Cyritia.Main.Common;
using PriceModel = Cyritia.Main.Model.ReportData.SupplierBills.PriceObject;

namespace Cyritia.Main.Order.ReportData.SupplierBills;

/// <summary>
/// Wraps an enriched <see cref="PriceModel"/> in an order-level <see cref="PriceObject"/>.
/// All plain-data fields already live on the model; only ICache-dependent names get added in the order class.
/// </summary>
public class PriceObjectFactory : IPriceObjectFactory
{
	private readonly ICache _cache;

	public PriceObjectFactory(ICache cache)
	{
		_cache = cache;
	}

	/// <summary>
	/// Creates a fresh wrapper each call and shares the one injected cache; the model is passed by
	/// reference, so later changes to it show through the wrapper.
	/// </summary>
	public PriceObject Create(PriceModel model)
	{
		return new PriceObject(_cache, model);
	}
}
