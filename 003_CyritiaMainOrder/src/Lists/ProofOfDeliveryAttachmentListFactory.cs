/*
 * Creates a ProofOfDeliveryAttachmentList for a delivery and its POD, handing over the stored
 * logger and global data. The collection and attachment factories are held as Lazy values and
 * resolved on the first Create call, and the same instances are then reused for every later list.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Lists
{
    public class ProofOfDeliveryAttachmentListFactory : IProofOfDeliveryAttachmentListFactory
    {
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
        private readonly IGlobalData _globalData;
        private readonly Lazy<IProofOfDeliveryAttachmentFactory> _proofOfDeliveryAttachmentFactory;

        public ProofOfDeliveryAttachmentListFactory(ICyritiaLogger cyritiaLogger, Lazy<IObservableCollectionExFactory> observableCollectionExFactory, IGlobalData globalData, 
            Lazy<IProofOfDeliveryAttachmentFactory> proofOfDeliveryAttachmentFactory)
        {
            _cyritiaLogger = cyritiaLogger;
            _observableCollectionExFactory = observableCollectionExFactory;
            _globalData = globalData;
            _proofOfDeliveryAttachmentFactory = proofOfDeliveryAttachmentFactory;
        }

        public ProofOfDeliveryAttachmentList Create(Delivery delivery, POD pod)
        {
            // The delivery becomes the list's parent, so attachments added later are attached to
            // it.
            var priceItemList = new ProofOfDeliveryAttachmentList(_cyritiaLogger, _observableCollectionExFactory.Value, _globalData, _proofOfDeliveryAttachmentFactory.Value, delivery, pod);
            return priceItemList;
        }
    }
}
