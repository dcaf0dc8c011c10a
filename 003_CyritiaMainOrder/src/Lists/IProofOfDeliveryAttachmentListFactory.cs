/*
 * Declares how a ProofOfDeliveryAttachmentList is created from a Delivery and a POD.
 */
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order.Lists
{
    public interface IProofOfDeliveryAttachmentListFactory
    {
        ProofOfDeliveryAttachmentList Create(Delivery delivery, POD pod);
    }
}
