/*
 * Factory contract whose Create returns the concrete database provider class, not its interface.
 */
namespace Cyritia.Main.FileStorage.PollerService.Pollers.CyraroOptoPollerDatabase;

public interface ICyraroOptoPollerDatabaseProviderFactory
{
		CyraroOptoPollerDatabaseProvider Create();
}
