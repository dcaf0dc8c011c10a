/*
 * Holds the attachments of a delivery's proof of delivery as a ListBase with the delivery as
 * parent, so added attachments receive its Parent and its OFF_Id when their own is 0; it also
 * keeps the attachment factory and the POD it was created for.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Lists
{
    public class ProofOfDeliveryAttachmentList
    : ListBase<ProofOfDeliveryAttachment>
    {
        protected readonly IProofOfDeliveryAttachmentFactory _proofOfDeliveryAttachmentFactory;

        private readonly POD _pod;

        public ProofOfDeliveryAttachmentList(
            ICyritiaLogger cyritiaLogger,
            IObservableCollectionExFactory observableCollectionExFactory,
            IGlobalData globalData,
            IProofOfDeliveryAttachmentFactory proofOfDeliveryAttachmentFactory,
            Delivery delivery,
            POD pod)
            : base(globalData, observableCollectionExFactory, cyritiaLogger, delivery)
        {
            _proofOfDeliveryAttachmentFactory = proofOfDeliveryAttachmentFactory;
            _pod = pod;
        }

    }
}
