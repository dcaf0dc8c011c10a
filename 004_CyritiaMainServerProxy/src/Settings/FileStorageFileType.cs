/*
 * Forwards file storage file type settings operations to the injected ICallerBase. Each method
 * wraps OFF_Id and, where needed, FFT_Id and a flag in a matching parameter object sent under
 * "/SettingsFileStorageFileType/". It has GetNew but no SetDefault. It holds no state besides the
 * caller, so the calls are independent of each other.
 */
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Api.Model.Parameters.Settings;

namespace Cyritia.Main.ServerProxy.Settings;

public class FileStorageFileType : IEditorDataAccess, IFileStorageFileType
{
	private readonly ICallerBase _callerBase;
	/// <summary>
	/// The caller is stored as passed; a null only surfaces as a NullReferenceException when a
	/// method first uses _callerBase.
	/// </summary>
	public FileStorageFileType(ICallerBase callerBase)
	{
		_callerBase = callerBase;
	}



	public Cyritia.Main.Model.FileStorageFileType GetNew(int OFF_Id)
	{
		return _callerBase.RestCall<Cyritia.Main.Model.FileStorageFileType>("/SettingsFileStorageFileType/GetNew/", new FileStorageFileTypeGetNewParameter()
						{
							OFF_Id = OFF_Id
						}, null);
	}




	public bool SetActive(int OFF_Id, int FFT_Id, bool FFT_Active)
	{
		return _callerBase.RestCall<bool>("/SettingsFileStorageFileType/SetActive/", new FileStorageFileTypeSetActiveParameter()
						{
							OFF_Id = OFF_Id,
							FFT_Id = FFT_Id,
							FFT_Active = FFT_Active
						}, null);
	}




	/// <summary>
	/// CheckDelete only asks and Delete only deletes. Neither calls the other, so checking before
	/// deleting is up to the caller.
	/// </summary>
	public bool CheckDelete(int OFF_Id, int FFT_Id)
	{
		return _callerBase.RestCall<bool>("/SettingsFileStorageFileType/CheckDelete/", new FileStorageFileTypeCheckDeleteParameter()
						{
							OFF_Id = OFF_Id,
							FFT_Id = FFT_Id
						}, null);
	}




	public bool Delete(int OFF_Id, int FFT_Id)
	{
		return _callerBase.RestCall<bool>("/SettingsFileStorageFileType/Delete/", new FileStorageFileTypeDeleteParameter()
						{
							OFF_Id = OFF_Id,
							FFT_Id = FFT_Id
						}, null);
	}




	public bool ChangeOrder(int OFF_Id, int FFT_Id, bool Up)
	{
		return _callerBase.RestCall<bool>("/SettingsFileStorageFileType/ChangeOrder/", new FileStorageFileTypeChangeOrderParameter()
						{
							OFF_Id = OFF_Id,
							FFT_Id = FFT_Id,
							Up = Up
						}, null);
	}




	/// <summary>
	/// Only OFF_Id and falling are sent; unlike ChangeOrder, no FFT_Id is passed.
	/// </summary>
	public bool ChangeOrderAlpha(int OFF_Id, bool falling)
	{
		return _callerBase.RestCall<bool>("/SettingsFileStorageFileType/ChangeOrderAlpha/", new FileStorageFileTypeChangeOrderAlphaParameter()
						{
							OFF_Id = OFF_Id,
							falling = falling
						}, null);
	}




	/// <summary>
	/// activeOnly is passed through, and the list from RestCall is returned without local
	/// filtering.
	/// </summary>
	public System.Collections.Generic.List<Cyritia.Main.Model.FileStorageFileType> Search(int OFF_Id, bool activeOnly)
	{
		return _callerBase.RestCall<System.Collections.Generic.List<Cyritia.Main.Model.FileStorageFileType>>("/SettingsFileStorageFileType/Search/", new FileStorageFileTypeSearchParameter()
						{
							OFF_Id = OFF_Id,
							activeOnly = activeOnly
						}, null);
	}




	public Cyritia.Main.Model.FileStorageFileType GetSingle(int OFF_Id, int FFT_Id)
	{
		return _callerBase.RestCall<Cyritia.Main.Model.FileStorageFileType>("/SettingsFileStorageFileType/GetSingle/", new FileStorageFileTypeGetSingleParameter()
						{
							OFF_Id = OFF_Id,
							FFT_Id = FFT_Id
						}, null);
	}




	/// <summary>
	/// The NoResult value is discarded, so the caller learns nothing from Save beyond the call
	/// returning.
	/// </summary>
	public void Save(Cyritia.Main.Model.FileStorageFileType mod)
	{
		_callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/SettingsFileStorageFileType/Save/", new FileStorageFileTypeSaveParameter()
						{
							mod = mod
						}, null);
	}
}
