/*
 * Registers this module's storage factories with dependency injection. Five factories go through
 * AddTransientWithLazy, and four of them are consumed as Lazy<T> constructor parameters by
 * FileStorageAccessFactory.
 */
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Utility;
using Cyritia.Main.FileStorage.Retriever.Core.DataStorageProviders;

namespace Cyritia.Main.FileStorage.Retriever.Core
{
    public static class ServicesConfiguration
    {
        public static void RegisterServices(IServiceCollection services)
        {
            services.AddTransientWithLazy<IFileStorageFactory, FileStorageFactory>();
            services.AddTransientWithLazy<IBlobStorageFactory, BlobStorageFactory>();
            services.AddTransientWithLazy<IBraroLixReaderFactory, BraroLixReaderFactory>();
            services.AddTransientWithLazy<IFileStorageAccessFactory, FileStorageAccessFactory>();
            services.AddTransientWithLazy<IAbsoluteFilePathReaderFactory, AbsoluteFilePathReaderFactory>();
            // Registered as a singleton, so one blob container client provider instance is shared
            // for the container's lifetime.
            services.AddSingleton<IBlobContainerClientProvider, BlobContainerClientProvider>();
        }
    }
}
