/*
 * Builds FileStorageAccess instances by combining four provider factories, injected as Lazy<T>,
 * with the record store, settings provider and Azure configuration passed to each Create call.
 */
using Cyritia.Main.FileStorage.Retriever.Core.DataStorageProviders;
using Cyritia.Main.Server.Interfaces.Orders;
using System;

namespace Cyritia.Main.FileStorage.Retriever.Core
{
    public class FileStorageAccessFactory : IFileStorageAccessFactory
    {
        private readonly Lazy<IAbsoluteFilePathReaderFactory> _absoluteFilePathReaderFactory;
        private readonly Lazy<IBraroLixReaderFactory> _braroLixReaderFactory;
        private readonly Lazy<IBlobStorageFactory> _blobStorageFactory;
        private readonly Lazy<IFileStorageFactory> _fileStorageFactory;

        public FileStorageAccessFactory(
            Lazy<IAbsoluteFilePathReaderFactory> absoluteFilePathReaderFactory,
            Lazy<IBraroLixReaderFactory> braroLixReaderFactory,
            Lazy<IBlobStorageFactory> blobStorageFactory,
            Lazy<IFileStorageFactory> fileStorageFactory)
        {
            _absoluteFilePathReaderFactory = absoluteFilePathReaderFactory;
            _braroLixReaderFactory = braroLixReaderFactory;
            _blobStorageFactory = blobStorageFactory;
            _fileStorageFactory = fileStorageFactory;
        }
        /// <summary>
        /// Reading .Value resolves each factory on the first Create call only. Lazy&lt;T&gt; caches
        /// the value, so every later FileStorageAccess from this factory shares the same four
        /// factory instances. The per-call arguments are not cached, so each caller can supply its
        /// own record store, settings and configuration.
        /// </summary>
        public FileStorageAccess Create(IFileStorageFiles retrieverDataAccess, IFileStorageSettingsProvider fileStorageSettingsProvider, IAzureFileStorageConfigurationData azureFileStorageConfigurationData)
        {
            var absoluteFilePathReaderFactory = _absoluteFilePathReaderFactory.Value;
            var braroLixReaderFactory = _braroLixReaderFactory.Value;
            var blobStorageFactory = _blobStorageFactory.Value;
            var fileStorageFactory = _fileStorageFactory.Value;
            return new FileStorageAccess(
                absoluteFilePathReaderFactory,
                braroLixReaderFactory, 
                blobStorageFactory, 
                fileStorageFactory, 
                retrieverDataAccess, 
                fileStorageSettingsProvider, 
                azureFileStorageConfigurationData);
        }
    }
}
