/*
 * Builds CustomerViewModel instances for ICustomerViewModelFactory, handing each one the logger
 * and cache given to the factory, so callers need only supply a Customer record.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData;

public class CustomerViewModelFactory(ICyritiaLogger cyritiaLogger, ICache cache) : ICustomerViewModelFactory
{
	private readonly ICyritiaLogger _cyritiaLogger = cyritiaLogger;
	private readonly ICache _cache = cache;

	public CustomerViewModel Create(Customer model)
	{
		return new CustomerViewModel(_cyritiaLogger, _cache, model);
	}
}
