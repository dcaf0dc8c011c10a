/*
 * Yields a PriceItem for a parent Delivery, with an optional USR_Id and model that both default to
 * null.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IPriceItemFactory
{
	PriceItem Create(Delivery parent, int? USR_Id = null, Model.Order.PriceItem? model = null);
}
