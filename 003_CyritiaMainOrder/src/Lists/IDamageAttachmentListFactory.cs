/*
 * Declares how a DamageAttachmentList is created for a given Delivery.
 */
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order.Lists
{
    public interface IDamageAttachmentListFactory
    {
        DamageAttachmentList Create(Delivery delivery);
    }
}
