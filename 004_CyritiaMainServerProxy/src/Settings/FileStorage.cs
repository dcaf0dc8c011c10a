/*
 * Sends file storage settings operations through the injected ICallerBase, each with a route under
 * "/SettingsFileStorage/" and a parameter object holding its arguments. Unlike most editor proxies
 * here it has no GetNew. Its item methods name the id itemId, while GetSingle names it FST_Id.
 */
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Api.Model.Parameters.Settings;

namespace Cyritia.Main.ServerProxy.Settings;

public class FileStorage : IEditorDataAccess, IFileStorage
{
	private readonly ICallerBase _callerBase;
	public FileStorage(ICallerBase callerBase)
	{
		_callerBase = callerBase;
	}



	/// <summary>
	/// The parameter names here are lowercase itemId and up, and the object initializer copies them
	/// into fields of the same names.
	/// </summary>
	public bool ChangeOrder(int OFF_Id, int itemId, bool up)
	{
		return _callerBase.RestCall<bool>("/SettingsFileStorage/ChangeOrder/", new FileStorageChangeOrderParameter()
						{
							OFF_Id = OFF_Id,
							itemId = itemId,
							up = up
						}, null);
	}




	public bool ChangeOrderAlpha(int OFF_Id, bool falling)
	{
		return _callerBase.RestCall<bool>("/SettingsFileStorage/ChangeOrderAlpha/", new FileStorageChangeOrderAlphaParameter()
						{
							OFF_Id = OFF_Id,
							falling = falling
						}, null);
	}




	public bool CheckDelete(int OFF_Id, int itemId)
	{
		return _callerBase.RestCall<bool>("/SettingsFileStorage/CheckDelete/", new FileStorageCheckDeleteParameter()
						{
							OFF_Id = OFF_Id,
							itemId = itemId
						}, null);
	}




	public bool Delete(int OFF_Id, int itemId)
	{
		return _callerBase.RestCall<bool>("/SettingsFileStorage/Delete/", new FileStorageDeleteParameter()
						{
							OFF_Id = OFF_Id,
							itemId = itemId
						}, null);
	}




	/// <summary>
	/// active is forwarded as given. The bool returned comes from the call, not from any local
	/// state check.
	/// </summary>
	public bool SetActive(int OFF_Id, int itemId, bool active)
	{
		return _callerBase.RestCall<bool>("/SettingsFileStorage/SetActive/", new FileStorageSetActiveParameter()
						{
							OFF_Id = OFF_Id,
							itemId = itemId,
							active = active
						}, null);
	}




	public System.Collections.Generic.List<Cyritia.Main.Model.FileStorage> Search(int OFF_Id, bool activeOnly)
	{
		return _callerBase.RestCall<System.Collections.Generic.List<Cyritia.Main.Model.FileStorage>>("/SettingsFileStorage/Search/", new FileStorageSearchParameter()
						{
							OFF_Id = OFF_Id,
							activeOnly = activeOnly
						}, null);
	}




	/// <summary>
	/// GetSingle takes FST_Id where the other methods take itemId; the value goes into the FST_Id
	/// field of its parameter object.
	/// </summary>
	public Cyritia.Main.Model.FileStorage GetSingle(int OFF_Id, int FST_Id)
	{
		return _callerBase.RestCall<Cyritia.Main.Model.FileStorage>("/SettingsFileStorage/GetSingle/", new FileStorageGetSingleParameter()
						{
							OFF_Id = OFF_Id,
							FST_Id = FST_Id
						}, null);
	}




	/// <summary>
	/// No result is returned: the NoResult value from RestCall is dropped, and mod is not checked
	/// for null.
	/// </summary>
	public void Save(Cyritia.Main.Model.FileStorage mod)
	{
		_callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/SettingsFileStorage/Save/", new FileStorageSaveParameter()
						{
							mod = mod
						}, null);
	}
}
