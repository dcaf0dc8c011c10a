/*
 * Builds a DeliveryViewModel for a given dispatch view model and Delivery record, handing each one
 * the shared logger and cache together with the shipment and address view-model factories it
 * needs.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Order.DispatchV2;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData;

public class DeliveryViewModelFactory : IDeliveryViewModelFactory
{
	public DeliveryViewModelFactory(
		System.Lazy<IShipmentViewModelFactory> databaseDataShipmentViewModelFactory,
		System.Lazy<IAddressViewModelFactory> addressViewModelFactory,
		ICyritiaLogger cyritiaLogger,
		ICache cache)
	{
		_databaseDataShipmentViewModelFactory = databaseDataShipmentViewModelFactory;
		_addressViewModelFactory = addressViewModelFactory;
		_cyritiaLogger = cyritiaLogger;
		_cache = cache;
	}
	/// <summary>
	/// The two factory dependencies are held as Lazy and unwrapped only here, so each is first
	/// created on the first Create call and that same instance is reused for every later delivery.
	/// </summary>
	public DeliveryViewModel Create(DispatchViewModel dispatchViewModel, Delivery model)
	{
		return new DeliveryViewModel(
			_databaseDataShipmentViewModelFactory.Value,
			_addressViewModelFactory.Value,
			_cyritiaLogger,
			_cache,
			dispatchViewModel,
			model);
	}

	private readonly System.Lazy<IShipmentViewModelFactory> _databaseDataShipmentViewModelFactory;
	private readonly System.Lazy<IAddressViewModelFactory> _addressViewModelFactory;
	private readonly ICyritiaLogger _cyritiaLogger;
	private readonly ICache _cache;
}
