/*
 * Yields a Lock. The parented form also requires an Address before the optional model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface ILockFactory
{
	Lock Create();

	Lock Create(Delivery parent, Address address, Model.Order.Lock? model = null);
}
