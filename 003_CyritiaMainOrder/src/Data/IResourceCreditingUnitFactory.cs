/*
 * Yields a ResourceCreditingUnit, either parameterless or bound to a parent Delivery with an
 * optional model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IResourceCreditingUnitFactory
{
	ResourceCreditingUnit Create();

	ResourceCreditingUnit Create(Delivery parent, Model.Order.ResourceCreditingUnit? model = null);
}
