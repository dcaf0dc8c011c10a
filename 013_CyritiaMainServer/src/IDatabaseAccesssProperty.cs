/*
 * Lets a type expose the IDatabaseAccess instance it works through.
 */
namespace Cyritia.Main.Server
{
	public interface IDatabaseAccesssProperty
	{
		IDatabaseAccess DatabaseAccess { get; }
	}

}
