/*
 * Creates a DamageAttachment either empty or under a Delivery from an optional model-layer
 * DamageAttachment.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data
{
    public interface IDamageAttachmentFactory
    {
        DamageAttachment Create();
        DamageAttachment Create(Delivery parent, Model.Order.DamageAttachment model = null!);
    }
}
