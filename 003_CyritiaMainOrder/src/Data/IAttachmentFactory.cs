/*
 * Creates an Attachment either empty or under a Delivery from an optional DeliveryAttachment.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data
{
    public interface IAttachmentFactory
    {
        Attachment Create();
        Attachment Create(Delivery parent, DeliveryAttachment model = null!);
    }
}
