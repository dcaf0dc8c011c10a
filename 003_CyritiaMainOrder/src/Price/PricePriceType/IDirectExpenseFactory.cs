/*
 * Creates DirectExpense price type objects through a parameterless factory method.
 */
namespace Cyritia.Main.Order.Price.PricePriceType
{
	public interface IDirectExpenseFactory
	{
		DirectExpense Create();
	}
}
