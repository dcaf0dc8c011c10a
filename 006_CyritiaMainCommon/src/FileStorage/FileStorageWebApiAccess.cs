using Cyritia.Main.FileStorage.Retriever.Core;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Utility;
using Cyritia.Main.Utility.Interfaces;
using System;
using System.Threading.Tasks;

namespace Cyritia.Main.Common.FileStorage;

/// <summary>
/// Talks to the file retriever service using API key credentials. Only SaveFileAsync falls back to
/// direct storage; the other calls return whatever the service returns.
/// </summary>
public class FileStorageWebApiAccess : ApiClientWithAuthentication, IFileStorageAccess
{
	protected readonly IFileStorageAccessFactory _fileStorageAccessFactory;
	protected readonly IFileStorageSettingsProviderFactory _fileStorageSettingsProviderFactory;
	protected readonly IFileStorageFiles _fileStorageFiles;

	public FileStorageWebApiAccess(IFileStorageAccessFactory fileStorageAccessFactory, IFileStorageSettingsProviderFactory fileStorageSettingsProviderFactory,
		IFileStorageFiles fileStorageFiles,	ICyritiaLogger cyritiaLogger, string fileRetriever, int? fileRetrieverPort, string apiKey)
		: base(
			cyritiaLogger:cyritiaLogger,
			baseAddress: ProperBaseUrl.GetProperBaseUrl(fileRetriever, fileRetrieverPort, ""),
			new ApiCredentials() { CredentialType = (int)ApiCredentials.CredentialTypes.Service, ApiKey = apiKey }
			)
	{
		_fileStorageAccessFactory = fileStorageAccessFactory;
		_fileStorageSettingsProviderFactory = fileStorageSettingsProviderFactory;
		_fileStorageFiles = fileStorageFiles;
	}

	/// <summary>
	/// Data passed in by the caller is returned as is, with no service call. Without data, an
	/// OFF_Id or FSF_Id of 0 returns null instead of calling the service.
	/// </summary>
	public async Task<FileStorageData> GetFileAsync(int OFF_Id, int FSF_Id, string fileName = null, byte[]? data = null)
	{
		if (data != null)
		{
			return new FileStorageData()
			{
				FileName = fileName,
				Data = data
			};
		}
		else if (OFF_Id == 0 || FSF_Id == 0)
		{
			return null;
		}

		return await SendRequestAsync<FileStorageData>("/Files/GetFileAsync", new { OFF_Id, FSF_Id });
	}

	/// <summary>
	/// Saves a file, and set its name in the database
	/// </summary>
	/// <param name="originalFilename"></param>
	/// <param name="data"></param>
	/// <param name="fileType"></param>
	/// <param name="noDatabaseFallback"> Set to true when developing SendMail service and you do not wish to save the file to the database if not saved to blob storage </param>
	/// <returns></returns>
	public async Task<SaveFileStorageFileResult> SaveFileAsync(int OFF_Id, string originalFilename, byte[] data, FileStorageFileTypes fileType, int FST_Id = 0, int FTT_Id = 0, int FFT_Id = 0, string path = null, int FSF_Id_UpdateDataWhenMoving = 0, bool noDatabaseFallback = false)
	{
		var result = await SendRequestAsync<SaveFileStorageFileResult>("/Files/SaveFileAsync", new
		{
			OFF_Id,
			FSF_Id_UpdateDataWhenMoving,
			originalFilename,
			data,
			FST_Id,
			FTT_Id,
			FFT_Id,
			fileType,
			path,
			noDatabaseFallback
		});
		// A null result from the service means the save did not happen there. In that case the
		// file is saved directly through a locally built FileStorageAccess, with the same
		// arguments.
		if (result != null)
		{
			return result;
		}
		else
		{
			FileStorageSettingsProvider fileStorageConfigurationData = _fileStorageSettingsProviderFactory.Create();
			// The third argument to Create is null here.
			FileStorageAccess fileStorageAccess = _fileStorageAccessFactory.Create(_fileStorageFiles, fileStorageConfigurationData, null);

			return await fileStorageAccess.SaveFileAsync(OFF_Id, originalFilename, data, fileType, FST_Id, FTT_Id, FFT_Id, path, FSF_Id_UpdateDataWhenMoving, noDatabaseFallback);
		}
	}

	/// <summary>
	/// Copies a file to the Blob storage and returns the file name. 
	/// This is done when a file needs to be moved forward or assigned to another object.
	/// </summary>
	/// <param name="fileName"></param>
	/// <returns></returns>
	public async Task<SaveFileStorageFileResult> CopyFileAsync(int OFF_Id, int FSF_Id, string fileName = null)
	{
		return await SendRequestAsync<SaveFileStorageFileResult>("/Files/CopyFileAsync", new
		{
			OFF_Id,
			FSF_Id,
			fileName
		});
	}

	public async Task<bool> DeleteFileAsync(int OFF_Id, int FSF_Id)
	{
		return await SendRequestAsync<bool>("/Files/DeleteFileAsync", new { OFF_Id, FSF_Id });
	}

	public async Task<bool> CleanEDIFilesAsync(int OFF_Id, DateTime untilDate)
	{
		return await SendRequestAsync<bool>("/Files/CleanEDIFilesAsync", new { OFF_Id, untilDate });
	}

	public async Task<bool> MoveFileAsync(int OFF_Id, int FSF_Id, FTT_FileStorageType FTT_Id)
	{
		return await SendRequestAsync<bool>("/Files/MoveFileAsync", new { OFF_Id, FSF_Id, FTT_Id });
	}
}
