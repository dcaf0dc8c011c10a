/*
 * Forwards form setting operations to the injected ICallerBase under routes starting with
 * "/SettingsFormSetting/". It implements only IFormSetting. Search here takes only OFF_Id and has
 * no activeOnly flag.
 */
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Api.Model.Parameters.Settings;

namespace Cyritia.Main.ServerProxy.Settings;

public class FormSetting : IFormSetting
{
	private readonly ICallerBase _callerBase;
	public FormSetting(ICallerBase callerBase)
	{
		_callerBase = callerBase;
	}



	public Cyritia.Main.Model.FormSetting GetNew(int OFF_Id)
	{
		return _callerBase.RestCall<Cyritia.Main.Model.FormSetting>("/SettingsFormSetting/GetNew/", new FormSettingGetNewParameter()
						{
							OFF_Id = OFF_Id
						}, null);
	}




	public System.Collections.Generic.List<Cyritia.Main.Model.FormSetting> Search(int OFF_Id)
	{
		return _callerBase.RestCall<System.Collections.Generic.List<Cyritia.Main.Model.FormSetting>>("/SettingsFormSetting/Search/", new FormSettingSearchParameter()
						{
							OFF_Id = OFF_Id
						}, null);
	}




	public Cyritia.Main.Model.FormSetting GetSingle(int OFF_Id, int FOS_Id)
	{
		return _callerBase.RestCall<Cyritia.Main.Model.FormSetting>("/SettingsFormSetting/GetSingle/", new FormSettingGetSingleParameter()
						{
							OFF_Id = OFF_Id,
							FOS_Id = FOS_Id
						}, null);
	}




	/// <summary>
	/// Unlike the Save methods of the other classes, this one returns the FormSetting yielded by
	/// the call instead of dropping the result.
	/// </summary>
	public Cyritia.Main.Model.FormSetting Save(Cyritia.Main.Model.FormSetting mod)
	{
		return _callerBase.RestCall<Cyritia.Main.Model.FormSetting>("/SettingsFormSetting/Save/", new FormSettingSaveParameter()
						{
							mod = mod
						}, null);
	}




	/// <summary>
	/// ResetControls sends FOR_Id, not the FOS_Id used by GetSingle, and copies it into the FOR_Id
	/// field as given.
	/// </summary>
	public bool ResetControls(int OFF_Id, int FOR_Id)
	{
		return _callerBase.RestCall<bool>("/SettingsFormSetting/ResetControls/", new FormSettingResetControlsParameter()
						{
							OFF_Id = OFF_Id,
							FOR_Id = FOR_Id
						}, null);
	}
}
