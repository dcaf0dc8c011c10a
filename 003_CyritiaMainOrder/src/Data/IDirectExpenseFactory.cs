/*
 * Yields a DirectExpense, either parameterless or bound to a parent Delivery with an optional
 * model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IDirectExpenseFactory
{
	DirectExpense Create();

	DirectExpense Create(Delivery parent, Model.Order.DirectExpense? model = null);
}
