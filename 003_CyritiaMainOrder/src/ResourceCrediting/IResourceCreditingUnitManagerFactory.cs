/*
 * Creates ResourceCreditingUnitManager instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ResourceCrediting
{
	public interface IResourceCreditingUnitManagerFactory
	{
		ResourceCreditingUnitManager Create();
	}
}
