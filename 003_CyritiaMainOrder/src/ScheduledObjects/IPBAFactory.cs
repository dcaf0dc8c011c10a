/*
 * Creates PBA instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ScheduledObjects
{
	public interface IPBAFactory
	{
		PBA Create();
	}
}
