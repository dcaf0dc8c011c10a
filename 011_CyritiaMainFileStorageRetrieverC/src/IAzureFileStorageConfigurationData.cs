/*
 * Holds the Azure connection string, storage account name and container name as settable values.
 */
namespace Cyritia.Main.FileStorage.Retriever.Core;

public interface IAzureFileStorageConfigurationData
{
    string AzureConnectionString { get; set; }

    string AzureStorageAccountName { get; set; }

    string AzureContainerName { get; set; }
}
