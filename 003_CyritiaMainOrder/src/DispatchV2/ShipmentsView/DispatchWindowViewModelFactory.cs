/*
 * Builds DispatchWindowViewModel instances by combining the services held here with the per-window
 * arguments given to Create. Most services arrive wrapped in Lazy, so constructing the factory
 * creates none of them. Create reads each Lazy's Value, which creates that service on first use
 * and returns the same instance on every later call. As a result, every view model made by one
 * factory shares one instance of each service.
 */
using System;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Common;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using Cyritia.Main.Model;

namespace Cyritia.Main.Order.DispatchV2.ShipmentsView;

public class DispatchWindowViewModelFactory : IDispatchWindowViewModelFactory
{
	readonly Lazy<IListCollectionViewSafeFactory> _listCollectionViewSafeFactory;
	readonly Lazy<IShipmentRowViewModelFactory> _shipmentRowViewModelFactory;
	readonly Lazy<IDeliveryDeliveryOptionFactory> _deliveryDeliveryOptionFactory;
	readonly Lazy<IDispatchWindowColumnViewModelFactory> _dispatchWindowColumnViewModelFactory;
	readonly Lazy<IShipmentsAndContainersViewModelListFactory> _shipmentsAndContainersViewModelListFactory;
	readonly Lazy<IShipmentValueSummaryFactory> _shipmentValueSummaryFactory;
	readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
	/// <summary>
	/// Unlike the Lazy fields, this field and the next two non-Lazy ones hold instances passed in
	/// at construction. Every view model receives those exact instances unchanged.
	/// </summary>
	readonly IOrderDataStructure _orderDataStructureDataSource;
	readonly ICyritiaLogger _cyritiaLogger;
	/// <summary>
	/// This is the last Lazy dependency, so the delivery helper is only created on the first Create
	/// call.
	/// </summary>
	readonly Lazy<IDeliveryHelper> _deliveryHelper;
	readonly ICache _cache;
	readonly IGlobalData _globalData;

	public DispatchWindowViewModelFactory(
		Lazy<IListCollectionViewSafeFactory> listCollectionViewSafeFactory,
		Lazy<IShipmentRowViewModelFactory> shipmentRowViewModelFactory,
		Lazy<IDeliveryDeliveryOptionFactory> deliveryDeliveryOptionFactory,
		Lazy<IDispatchWindowColumnViewModelFactory> dispatchWindowColumnViewModelFactory,
		Lazy<IShipmentsAndContainersViewModelListFactory> shipmentsAndContainersViewModelListFactory,
		Lazy<IShipmentValueSummaryFactory> shipmentValueSummaryFactory,
		Lazy<IObservableCollectionExFactory> observableCollectionExFactory,
		IOrderDataStructure orderDataStructureDataSource,
		ICyritiaLogger cyritiaLogger,
		Lazy<IDeliveryHelper> deliveryHelper,
		ICache cache,
		IGlobalData globalData
	)
	{
		_listCollectionViewSafeFactory = listCollectionViewSafeFactory;
		_shipmentRowViewModelFactory = shipmentRowViewModelFactory;
		_deliveryDeliveryOptionFactory = deliveryDeliveryOptionFactory;
		_dispatchWindowColumnViewModelFactory = dispatchWindowColumnViewModelFactory;
		_shipmentsAndContainersViewModelListFactory = shipmentsAndContainersViewModelListFactory;
		_shipmentValueSummaryFactory = shipmentValueSummaryFactory;
		_observableCollectionExFactory = observableCollectionExFactory;
		_orderDataStructureDataSource = orderDataStructureDataSource;
		_cyritiaLogger = cyritiaLogger;
		_deliveryHelper = deliveryHelper;
		_cache = cache;
		_globalData = globalData;
	}

	/// <summary>
	/// The three parameters tie the new view model to its parent dispatch view model, its pane and
	/// its window. They are passed through unchanged after the shared services.
	/// </summary>
	public DispatchWindowViewModel Create(
		DispatchViewModel dispatchViewModel,
		DispatchWindowPaneViewModel dispatchWindowPane,
		StateWindowWindow window)
	{
		// Each call returns a new view model. Between calls on the same factory, only the three
		// caller-supplied arguments differ.
		return new DispatchWindowViewModel(
			_listCollectionViewSafeFactory.Value,
			_shipmentRowViewModelFactory.Value,
			_deliveryDeliveryOptionFactory.Value,
			_dispatchWindowColumnViewModelFactory.Value,
			_shipmentsAndContainersViewModelListFactory.Value,
			_shipmentValueSummaryFactory.Value,
			_observableCollectionExFactory.Value,
			_orderDataStructureDataSource,
			_cyritiaLogger,
			_deliveryHelper.Value,
			_cache,
			_globalData,
			dispatchViewModel,
			dispatchWindowPane,
			window);
	}
}
