/*
 * Proxy for two file-storage queries under /FileStorageMoveFilesToAnotherFileStorage/, a summary
 * for one office and a list of file ids, each sent through the injected caller as a parameter
 * object.
 */
namespace Cyritia.Main.ServerProxy.FileStorage
{
	using Cyritia.Main.Api.Model.Parameters.FileStorage;
	using Cyritia.Main.Api.Model.Models;
	using Cyritia.Main.Model;
	using Cyritia.Main.Server.Interfaces.FileStorage;
	using System.Collections.Generic;

	public class MoveFilesToAnotherFileStorage : IMoveFilesToAnotherFileStorage
	{

		private readonly ICallerBase _callerBase;

		public MoveFilesToAnotherFileStorage(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

		public List<SourceFileStorageSummary> GetFileStorageTypesSummary(int OFF_Id)
		{
			return _callerBase.RestCall<List<SourceFileStorageSummary>>($"/FileStorageMoveFilesToAnotherFileStorage/GetFileStorageTypesSummary/", new MoveFilesToAnotherFileStorageGetFileStorageTypesSummaryParameter()
			{
				OFF_Id = OFF_Id
			}, null);
		}

		/// <summary>
		/// maxResults is forwarded untouched, so any cap, including what zero or a negative value
		/// does, is left to the endpoint; only integer ids come back.
		/// </summary>
		public List<int> GetFileStorageFilesIdForFileStorageType(int OFF_Id, int FTT_Id, int FST_Id, int maxResults)
		{
			return _callerBase.RestCall<List<int>>($"/FileStorageMoveFilesToAnotherFileStorage/GetFileStorageFilesIdForFileStorageType/", new MoveFilesToAnotherFileStorageGetFileStorageFilesIdForFileStorageTypeParameter()
			{
				OFF_Id = OFF_Id,
				FTT_Id = FTT_Id,
				FST_Id = FST_Id,
				maxResults = maxResults
			}, null);
		}




	}
}
