/*
 * Reads file-storage and system settings from the shared ICache and copies selected columns into
 * new FileStorageInfo and SystemInfo objects. The only state is the cache given at construction,
 * so every call reads the cache again.
 */
using Cyritia.Main.FileStorage.Retriever.Core;

namespace Cyritia.Main.Common.FileStorage
{
	public class FileStorageSettingsProvider : IFileStorageSettingsProvider
	{
		protected readonly ICache _cache;

		public FileStorageInfo GetFileStorageInfo(int OFF_Id, int FST_Id)
		{
			// The cached entry is looked up by office and storage id. Only the source folder, the
			// freight-bill matching flag, and the poller and reader classes with their settings
			// are copied into the result.
			var fileStorage = _cache.FileStorages.GetSingle(OFF_Id, FST_Id);

			return new FileStorageInfo
			{
				FST_SourceFolder = fileStorage.FST_SourceFolder,
				FST_MatchByFreightBillNumber = fileStorage.FST_MatchByFreightBillNumber,
				FST_PollerClass = fileStorage.FST_PollerClass,
				FST_PollerSettings = fileStorage.FST_PollerSettings,
				FST_ReaderClass = fileStorage.FST_ReaderClass,
				FST_ReaderSettings = fileStorage.FST_ReaderSettings
			};
		}

		public SystemInfo GetSystemInfo(int OFF_Id)
		{
			// The same OFF_Id is passed as both key arguments of GetSingle.
			var system = _cache.Systems.GetSingle(OFF_Id, OFF_Id);

			return new SystemInfo
			{
				SYS_FTT_Id = system.SYS_FTT_Id,
				SYS_FTT_Id_EDILogData = system.SYS_FTT_Id_EDILogData,
				SYS_FTT_Id_Poller = system.SYS_FTT_Id_Poller,
				SYS_BlobStorageConnectionString = system.SYS_BlobStorageConnectionString,
				SYS_FileStoragePath = system.SYS_FileStoragePath
			};
		}

		public FileStorageSettingsProvider(ICache cache)
		{
			_cache = cache;
		}
	}
}
