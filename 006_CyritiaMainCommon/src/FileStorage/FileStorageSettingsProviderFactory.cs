/*
 * Each Create call returns a new FileStorageSettingsProvider, and all of them share the one ICache
 * given to this factory.
 */
namespace Cyritia.Main.Common.FileStorage
{
	public class FileStorageSettingsProviderFactory : IFileStorageSettingsProviderFactory
    {
        private readonly ICache _cache;

        public FileStorageSettingsProviderFactory(ICache cache)
        {
            _cache = cache;
        }

        public FileStorageSettingsProvider Create()
        {
            return new FileStorageSettingsProvider(_cache);
        }
    }
}
