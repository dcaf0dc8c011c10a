/*
 * Creates BillAdditions instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ScheduledObjects
{
	public interface IBillAdditionsFactory
	{
		BillAdditions Create();
	}
}
