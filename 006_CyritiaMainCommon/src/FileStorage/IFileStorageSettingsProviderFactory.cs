/*
 * Factory whose parameterless Create returns a FileStorageSettingsProvider.
 */
namespace Cyritia.Main.Common.FileStorage
{
    public interface IFileStorageSettingsProviderFactory
    {
        FileStorageSettingsProvider Create();
    }
}
