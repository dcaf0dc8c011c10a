/*
 * Builds a TrackAndTraceLog for a delivery. It reads the Lazy collection factory only inside
 * Create, so the first call resolves it and later calls reuse that same instance.
 */
using Cyritia.Main.Common;
using System;

namespace Cyritia.Main.Order.Data
{
    public class TrackAndTraceLogFactory : ITrackAndTraceLogFactory
    {
        private readonly System.Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;

        public TrackAndTraceLogFactory(System.Lazy<IObservableCollectionExFactory> observableCollectionExFactory)
        {
            _observableCollectionExFactory = observableCollectionExFactory;
        }

        public TrackAndTraceLog Create(Delivery del)
        {
            return new TrackAndTraceLog(_observableCollectionExFactory.Value, del);
        }
    }
}
