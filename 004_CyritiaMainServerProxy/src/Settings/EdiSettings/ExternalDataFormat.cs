/*
 * Passes external data format operations on to ICallerBase.RestCall. Each method packs its
 * arguments into its own parameter type and calls a route of the form
 * "/SettingsEdiSettingsExternalDataFormat/" plus the method name. Besides IExternalDataFormat, the
 * class implements IEditorDataAccess, as the life cycle, message group and order rule proxies do.
 * No state is kept beyond the injected caller.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings.EdiSettings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings.EdiSettings;

namespace Cyritia.Main.ServerProxy.Settings.EdiSettings;

public class ExternalDataFormat : IEditorDataAccess, IExternalDataFormat
{
	private readonly ICallerBase _callerBase;

	public ExternalDataFormat(ICallerBase callerBase)
	{
		_callerBase = callerBase;
	}

	/// <summary>
	/// Inside this class the simple name ExternalDataFormat means the proxy, so the model type is
	/// fully qualified throughout.
	/// </summary>
	public Cyritia.Main.Model.ExternalDataFormat GetNew(int OFF_Id)
	{
		return _callerBase.RestCall<Cyritia.Main.Model.ExternalDataFormat>("/SettingsEdiSettingsExternalDataFormat/GetNew/",
			new ExternalDataFormatGetNewParameter
			{
				OFF_Id = OFF_Id
			});
	}

	public bool SetActive(int OFF_Id, int EDF_Id, bool EDF_Active)
	{
		return _callerBase.RestCall<bool>("/SettingsEdiSettingsExternalDataFormat/SetActive/",
			new ExternalDataFormatSetActiveParameter
			{
				OFF_Id = OFF_Id, EDF_Id = EDF_Id, EDF_Active = EDF_Active
			});
	}

	/// <summary>
	/// CheckDelete and Delete are separate routes, and Delete does not call CheckDelete itself. If
	/// a check is wanted, the caller has to make it before Delete.
	/// </summary>
	public bool CheckDelete(int OFF_Id, int EDF_Id)
	{
		return _callerBase.RestCall<bool>("/SettingsEdiSettingsExternalDataFormat/CheckDelete/",
			new ExternalDataFormatCheckDeleteParameter
			{
				OFF_Id = OFF_Id, EDF_Id = EDF_Id
			});
	}

	public bool Delete(int OFF_Id, int EDF_Id)
	{
		return _callerBase.RestCall<bool>("/SettingsEdiSettingsExternalDataFormat/Delete/",
			new ExternalDataFormatDeleteParameter
			{
				OFF_Id = OFF_Id, EDF_Id = EDF_Id
			});
	}

	/// <summary>
	/// Up is forwarded unchanged as the direction flag for the item EDF_Id. ChangeOrderAlpha, by
	/// contrast, sends only OFF_Id and falling, with no item id.
	/// </summary>
	public bool ChangeOrder(int OFF_Id, int EDF_Id, bool Up)
	{
		return _callerBase.RestCall<bool>("/SettingsEdiSettingsExternalDataFormat/ChangeOrder/",
			new ExternalDataFormatChangeOrderParameter
			{
				OFF_Id = OFF_Id, EDF_Id = EDF_Id, Up = Up
			});
	}

	public bool ChangeOrderAlpha(int OFF_Id, bool falling)
	{
		return _callerBase.RestCall<bool>("/SettingsEdiSettingsExternalDataFormat/ChangeOrderAlpha/",
			new ExternalDataFormatChangeOrderAlphaParameter
			{
				OFF_Id = OFF_Id, falling = falling
			});
	}

	public List<Cyritia.Main.Model.ExternalDataFormat> Search(int OFF_Id, bool activeOnly)
	{
		return _callerBase.RestCall<List<Cyritia.Main.Model.ExternalDataFormat>>("/SettingsEdiSettingsExternalDataFormat/Search/",
			new ExternalDataFormatSearchParameter
			{
				OFF_Id = OFF_Id, activeOnly = activeOnly
			});
	}

	/// <summary>
	/// Unlike the other reads, this takes EDV_Id rather than EDF_Id and returns the plain string
	/// that RestCall produces.
	/// </summary>
	public string GetEDV_Data(int OFF_Id, int EDV_Id)
	{
		return _callerBase.RestCall<string>("/SettingsEdiSettingsExternalDataFormat/GetEDV_Data/",
			new ExternalDataFormatGetEDV_DataParameter
			{
				OFF_Id = OFF_Id, EDV_Id = EDV_Id
			});
	}

	public Cyritia.Main.Model.ExternalDataFormat GetSingle(int OFF_Id, int EDF_Id)
	{
		return _callerBase.RestCall<Cyritia.Main.Model.ExternalDataFormat>("/SettingsEdiSettingsExternalDataFormat/GetSingle/",
			new ExternalDataFormatGetSingleParameter
			{
				OFF_Id = OFF_Id, EDF_Id = EDF_Id
			});
	}

	/// <summary>
	/// All six arguments are copied into the parameter object as they are. EFI_TransformTemplate is
	/// the only one declared nullable, so a null template is passed through. The int returned is
	/// RestCall's answer and is not derived here.
	/// </summary>
	public int SaveFixedFormat(int OFF_Id, int EFI_Id, int EFI_EIT_Id, string EFI_Name, string? EFI_TransformTemplate, string EFI_ExampleFile)
	{
		return _callerBase.RestCall<int>("/SettingsEdiSettingsExternalDataFormat/SaveFixedFormat/",
			new ExternalDataFormatSaveFixedFormatParameter
			{
				OFF_Id = OFF_Id, EFI_Id = EFI_Id, EFI_EIT_Id = EFI_EIT_Id, EFI_Name = EFI_Name, EFI_TransformTemplate = EFI_TransformTemplate, EFI_ExampleFile = EFI_ExampleFile
			});
	}

	/// <summary>
	/// Along with the model, this also sends storePreviousVersion and USR_Id. RestCall is typed to
	/// NoResult and its result is dropped, so nothing reaches the caller.
	/// </summary>
	public void Save(Cyritia.Main.Model.ExternalDataFormat mod, bool storePreviousVersion, int USR_Id)
	{
		_callerBase.RestCall<NoResult>("/SettingsEdiSettingsExternalDataFormat/Save/",
			new ExternalDataFormatSaveParameter
			{
				mod = mod, storePreviousVersion = storePreviousVersion, USR_Id = USR_Id
			});
	}
}
