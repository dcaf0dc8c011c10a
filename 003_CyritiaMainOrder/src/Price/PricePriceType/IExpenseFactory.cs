/*
 * Creates Expense price type objects through a parameterless factory method.
 */
namespace Cyritia.Main.Order.Price.PricePriceType
{
	public interface IExpenseFactory
	{
		Expense Create();
	}
}
