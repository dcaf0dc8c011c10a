/*
 * Yields a LoadCarrier, either parameterless or bound to a parent Delivery with an optional model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface ILoadCarrierFactory
{
	LoadCarrier Create();

	LoadCarrier Create(Delivery parent, Model.Order.LoadCarrier? model = null);
}
