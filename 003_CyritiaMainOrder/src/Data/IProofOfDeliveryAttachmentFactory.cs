/*
 * Yields a ProofOfDeliveryAttachment, either parameterless or bound to a parent Delivery with an
 * optional model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IProofOfDeliveryAttachmentFactory
{
	ProofOfDeliveryAttachment Create();

	ProofOfDeliveryAttachment Create(Delivery parent, Model.Order.ProofOfDeliveryAttachment? model = null);
}
