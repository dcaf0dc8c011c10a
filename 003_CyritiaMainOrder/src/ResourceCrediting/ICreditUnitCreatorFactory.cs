/*
 * Creates CreditUnitCreator instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ResourceCrediting
{
	public interface ICreditUnitCreatorFactory
	{
		CreditUnitCreator Create();
	}
}
