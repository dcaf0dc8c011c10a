/*
 * Creates FerryBookingViewModel instances for booking records, passing along the collection,
 * summary and ferry-action dependencies and the shared logger. The collection factories, the
 * summary factory and the ferry action are held as Lazy, so they are resolved on the first Create
 * call rather than when this factory is built.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Order.DispatchV2;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData;

public class FerryBookingViewModelFactory : IFerryBookingViewModelFactory
{
	public FerryBookingViewModelFactory(
		System.Lazy<IObservableCollectionWithDictionaryExFactory> observableCollectionWithDictionaryExFactory,
		System.Lazy<IShipmentValueSummaryFactory> shipmentValueSummaryFactory,
		System.Lazy<IObservableCollectionExFactory> observableCollectionExFactory,
		ICyritiaLogger cyritiaLogger,
		System.Lazy<IFerryAction> ferryAction)
	{
		_observableCollectionWithDictionaryExFactory = observableCollectionWithDictionaryExFactory;
		_shipmentValueSummaryFactory = shipmentValueSummaryFactory;
		_observableCollectionExFactory = observableCollectionExFactory;
		_cyritiaLogger = cyritiaLogger;
		_ferryAction = ferryAction;
	}
	/// <summary>
	/// Each call builds a new view model, but the unwrapped Lazy values are cached after first use,
	/// so every booking shares the same collection factories, summary factory and ferry action
	/// instance.
	/// </summary>
	public FerryBookingViewModel Create(FerryBooking model)
	{
		return new FerryBookingViewModel(
			_observableCollectionWithDictionaryExFactory.Value,
			_shipmentValueSummaryFactory.Value,
			_observableCollectionExFactory.Value,
			_cyritiaLogger,
			_ferryAction.Value,
			model);
	}

	private readonly System.Lazy<IObservableCollectionWithDictionaryExFactory> _observableCollectionWithDictionaryExFactory;
	private readonly System.Lazy<IShipmentValueSummaryFactory> _shipmentValueSummaryFactory;
	private readonly System.Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
	private readonly ICyritiaLogger _cyritiaLogger;
	private readonly System.Lazy<IFerryAction> _ferryAction;
}
