/*
 * Passes delete, save and update calls for external data format text fields on to
 * ICallerBase.RestCall under "/SettingsEdiSettingsExternalDataFormatTextField/". It builds one
 * parameter object per call and keeps no state but the injected caller. It has no read or
 * new-model method and does not implement IEditorDataAccess.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings.EdiSettings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings.EdiSettings;

namespace Cyritia.Main.ServerProxy.Settings.EdiSettings;

public class ExternalDataFormatTextField : IExternalDataFormatTextField
{
	private readonly ICallerBase _callerBase;

	public ExternalDataFormatTextField(ICallerBase callerBase)
	{
		_callerBase = callerBase;
	}

	public bool Delete(int OFF_Id, int EFF_Id)
	{
		return _callerBase.RestCall<bool>("/SettingsEdiSettingsExternalDataFormatTextField/Delete/",
			new ExternalDataFormatTextFieldDeleteParameter
			{
				OFF_Id = OFF_Id, EFF_Id = EFF_Id
			});
	}

	/// <summary>
	/// Save and Update both send the whole model and return nothing. Which one applies depends only
	/// on the route called, not on anything checked in the model here.
	/// </summary>
	public void Save(Cyritia.Main.Model.ExternalDataFormatTextField mod)
	{
		_callerBase.RestCall<NoResult>("/SettingsEdiSettingsExternalDataFormatTextField/Save/",
			new ExternalDataFormatTextFieldSaveParameter
			{
				mod = mod
			});
	}

	public void Update(Cyritia.Main.Model.ExternalDataFormatTextField mod)
	{
		_callerBase.RestCall<NoResult>("/SettingsEdiSettingsExternalDataFormatTextField/Update/",
			new ExternalDataFormatTextFieldUpdateParameter
			{
				mod = mod
			});
	}
}
