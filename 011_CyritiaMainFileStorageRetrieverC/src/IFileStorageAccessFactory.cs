using Cyritia.Main.Server.Interfaces.Orders;

namespace Cyritia.Main.FileStorage.Retriever.Core;

/// <summary>
/// Builds FileStorageAccess from the server access, the settings provider and the Azure settings it
/// needs.
/// </summary>
public interface IFileStorageAccessFactory
{
    /// <summary>
    /// Creates an instance of <see cref="FileStorageAccess"/>
    /// </summary>
    /// <param name="retrieverDataAccess">Communication with server</param>
    /// <param name="fileStorageSettingsProvider">Access to file server setting</param>
    /// <param name="azureFileStorageConfigurationData">Azure file server setting</param>
    FileStorageAccess Create(IFileStorageFiles retrieverDataAccess, IFileStorageSettingsProvider fileStorageSettingsProvider, IAzureFileStorageConfigurationData azureFileStorageConfigurationData = null);
}
