/*
 * Creates a FerryBookingResourceViewModel around a resource record, giving every instance the same
 * cache it was constructed with.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData;

public class FerryBookingResourceViewModelFactory : IFerryBookingResourceViewModelFactory
{
	public FerryBookingResourceViewModelFactory(ICache cache)
	{
		_cache = cache;
	}

	public FerryBookingResourceViewModel Create(FerryBookingResource model)
	{
		return new FerryBookingResourceViewModel(_cache, model);
	}

	private readonly ICache _cache;
}
