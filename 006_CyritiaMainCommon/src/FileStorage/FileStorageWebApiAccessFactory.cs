/*
 * Builds FileStorageWebApiAccess clients for a given retriever host, port and API key. Each client
 * gets this factory's file store and logger, plus the access and settings-provider factories it
 * uses to save locally when the web API returns no save result.
 */
using Cyritia.Main.FileStorage.Retriever.Core;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using Cyritia.Main.Utility.Interfaces;
using System;

namespace Cyritia.Main.Common.FileStorage
{
	public class FileStorageWebApiAccessFactory : IFileStorageWebApiAccessFactory
	{
		/// <summary>
		/// These are held as Lazy, and their Value is first read inside Create, so the underlying
		/// factories are not needed when this factory is constructed.
		/// </summary>
		private readonly Lazy<IFileStorageAccessFactory> _fileStorageAccessFactory;
		private readonly Lazy<IFileStorageSettingsProviderFactory> _fileStorageSettingsProviderFactory;
		private readonly IFileStorageFiles _fileStorageFiles;
		private readonly ICyritiaLogger _cyritiaLogger;

		public FileStorageWebApiAccessFactory(Lazy<IFileStorageAccessFactory> fileStorageAccessFactory, Lazy<IFileStorageSettingsProviderFactory> fileStorageSettingsProviderFactory,
			IFileStorageFiles fileStorageFiles, ICyritiaLogger cyritiaLogger)
		{
			_fileStorageAccessFactory = fileStorageAccessFactory;
			_fileStorageSettingsProviderFactory = fileStorageSettingsProviderFactory;
			_fileStorageFiles = fileStorageFiles;
			_cyritiaLogger = cyritiaLogger;
		}

		public FileStorageWebApiAccess Create(string fileRetriever, int? fileRetrieverPort, string apiKey)
		{
			// Every call returns a new client. Its base address comes from ProperBaseUrl using the
			// host and port, and the API key is sent as service credentials.
			return new FileStorageWebApiAccess(_fileStorageAccessFactory.Value, _fileStorageSettingsProviderFactory.Value, _fileStorageFiles, _cyritiaLogger, fileRetriever, fileRetrieverPort, apiKey);
		}
	}
}
