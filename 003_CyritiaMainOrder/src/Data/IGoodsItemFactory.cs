/*
 * Yields a GoodsItem, either parameterless or bound to a parent Delivery with an optional model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IGoodsItemFactory
{
	GoodsItem Create();

	GoodsItem Create(Delivery parent, Model.Order.GoodsItem? model = null);
}
