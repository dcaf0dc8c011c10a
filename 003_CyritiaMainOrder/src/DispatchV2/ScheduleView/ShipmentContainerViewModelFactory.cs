/*
 * Creates ShipmentContainerViewModel instances for a given parent ShipmentList. Each gets a fresh
 * keyed shipment collection from the shared collection factory, which is resolved lazily on first
 * use.
 */
using System;
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.DispatchV2.ScheduleView
{
    public class ShipmentContainerViewModelFactory : IShipmentContainerViewModelFactory
    {
        private readonly Lazy<IObservableCollectionWithDictionaryExFactory> _observableCollectionWithDictionaryExFactory;
        
        public ShipmentContainerViewModelFactory(Lazy<IObservableCollectionWithDictionaryExFactory> observableCollectionWithDictionaryExFactory) 
        {
            _observableCollectionWithDictionaryExFactory = observableCollectionWithDictionaryExFactory;
        }
        
        public ShipmentContainerViewModel Create(ShipmentList parent)
        {
            return new ShipmentContainerViewModel(_observableCollectionWithDictionaryExFactory.Value, parent);
        }
    }
}
