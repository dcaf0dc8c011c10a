/*
 * Yields an Expense. The optional model parameter's type is Model.Order.PriceExpense.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IExpenseFactory
{
	Expense Create();

	Expense Create(Delivery parent, Model.Order.PriceExpense? model = null);
}
