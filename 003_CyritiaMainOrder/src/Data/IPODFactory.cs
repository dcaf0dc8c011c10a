/*
 * Yields a POD. The optional model parameter's type is Model.Order.ProofOfDelivery.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IPODFactory
{
	POD Create();

	POD Create(Delivery parent, Model.Order.ProofOfDelivery? model = null);
}
