/*
 * Yields a DeliveryLooseItemBalance, either parameterless or bound to a parent Delivery with an
 * optional model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IDeliveryLooseItemBalanceFactory
{
	DeliveryLooseItemBalance Create();

	DeliveryLooseItemBalance Create(Delivery parent, Model.Order.DeliveryLooseItemBalance? model = null);
}
