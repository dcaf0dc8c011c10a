/*
 * Passes order screen layout settings on to ICallerBase.RestCall under
 * "/SettingsOrderSettingsOrderSetting/". Each method copies its arguments into a dedicated
 * parameter object and returns RestCall's bool. The width and height saves come in two forms. The
 * plain form sends both the current and the new value. The user form sends one value plus USR_Id
 * and a computer name. Unlike most proxies here it does not implement IEditorDataAccess, and it
 * keeps no state but the injected caller.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings.OrderSettings;
using Cyritia.Main.Server.Interfaces.Settings.OrderSettings;

namespace Cyritia.Main.ServerProxy.Settings.OrderSettings;

public class OrderSetting : IOrderSetting
{
	private readonly ICallerBase _callerBase;

	public OrderSetting(ICallerBase callerBase)
	{
		_callerBase = callerBase;
	}

	/// <summary>
	/// Both this method and MakePersonalSettingsDefault key on OSE_Id and USR_Id, but only
	/// MakePersonalSettingsDefault also sends a computer name.
	/// </summary>
	public bool ResetMyPersonalSettings(int OFF_Id, int OSE_Id, int USR_Id)
	{
		return _callerBase.RestCall<bool>("/SettingsOrderSettingsOrderSetting/ResetMyPersonalSettings/",
			new OrderSettingResetMyPersonalSettingsParameter
			{
				OFF_Id = OFF_Id, OSE_Id = OSE_Id, USR_Id = USR_Id
			});
	}

	/// <summary>
	/// Both ORS_Width and ORS_WidthNew are sent. This method does not compare them, so a call with
	/// equal values still goes to RestCall.
	/// </summary>
	public bool SaveOrderTabItemWidth(int OFF_Id, int ORS_Id, int ORS_Width, int ORS_WidthNew)
	{
		return _callerBase.RestCall<bool>("/SettingsOrderSettingsOrderSetting/SaveOrderTabItemWidth/",
			new OrderSettingSaveOrderTabItemWidthParameter
			{
				OFF_Id = OFF_Id, ORS_Id = ORS_Id, ORS_Width = ORS_Width, ORS_WidthNew = ORS_WidthNew
			});
	}

	/// <summary>
	/// Mirrors the width save for rows: OTR_Height and OTR_HeightNew are both forwarded unchanged.
	/// </summary>
	public bool SaveOrderTabRowHeight(int OFF_Id, int OTR_Id, int OTR_Height, int OTR_HeightNew)
	{
		return _callerBase.RestCall<bool>("/SettingsOrderSettingsOrderSetting/SaveOrderTabRowHeight/",
			new OrderSettingSaveOrderTabRowHeightParameter
			{
				OFF_Id = OFF_Id, OTR_Id = OTR_Id, OTR_Height = OTR_Height, OTR_HeightNew = OTR_HeightNew
			});
	}

	/// <summary>
	/// The computer name is sent as given, with no null or empty check here, alongside USR_Id and
	/// the single width.
	/// </summary>
	public bool SaveOrderTabItemWidthUser(int OFF_Id, int ORS_Id, int USR_Id, string computerName, int width)
	{
		return _callerBase.RestCall<bool>("/SettingsOrderSettingsOrderSetting/SaveOrderTabItemWidthUser/",
			new OrderSettingSaveOrderTabItemWidthUserParameter
			{
				OFF_Id = OFF_Id, ORS_Id = ORS_Id, USR_Id = USR_Id, computerName = computerName, width = width
			});
	}

	public bool SaveOrderTabRowHeightUser(int OFF_Id, int OTR_Id, int USR_Id, string computerName, int height)
	{
		return _callerBase.RestCall<bool>("/SettingsOrderSettingsOrderSetting/SaveOrderTabRowHeightUser/",
			new OrderSettingSaveOrderTabRowHeightUserParameter
			{
				OFF_Id = OFF_Id, OTR_Id = OTR_Id, USR_Id = USR_Id, computerName = computerName, height = height
			});
	}

	/// <summary>
	/// The parameter is spelled ComputerName here but computerName in the user width and height
	/// calls. Each spelling matches the field of its own parameter type.
	/// </summary>
	public bool MakePersonalSettingsDefault(int OFF_Id, int OSE_Id, int USR_Id, string ComputerName)
	{
		return _callerBase.RestCall<bool>("/SettingsOrderSettingsOrderSetting/MakePersonalSettingsDefault/",
			new OrderSettingMakePersonalSettingsDefaultParameter
			{
				OFF_Id = OFF_Id, OSE_Id = OSE_Id, USR_Id = USR_Id, ComputerName = ComputerName
			});
	}
}
