/*
 * Yields an ExternalCreditData, either parameterless or bound to a parent Delivery with an
 * optional model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IExternalCreditDataFactory
{
	ExternalCreditData Create();

	ExternalCreditData Create(Delivery parent, Model.Order.ExternalCreditData? model = null);
}
