/*
 * Sends damage type event settings operations through the injected ICallerBase, one route under
 * "/SettingsDamageTypeEvent/" per method. Each method wraps its arguments in a parameter object of
 * its own. There is no GetNew, Search or GetSingle here. Models are written through either Save or
 * Update, and both discard the call's result.
 */
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Api.Model.Parameters.Settings;

namespace Cyritia.Main.ServerProxy.Settings;

public class DamageTypeEvent : IEditorDataAccess, IDamageTypeEvent
{
	private readonly ICallerBase _callerBase;
	public DamageTypeEvent(ICallerBase callerBase)
	{
		_callerBase = callerBase;
	}



	/// <summary>
	/// SetActive, CheckDelete and ChangeOrder take a DAT_Id argument, while Delete takes DTE_Id.
	/// Each value is copied into the parameter field of the same name.
	/// </summary>
	public bool SetActive(int OFF_Id, int DAT_Id, bool DAT_Active)
	{
		return _callerBase.RestCall<bool>("/SettingsDamageTypeEvent/SetActive/", new DamageTypeEventSetActiveParameter()
						{
							OFF_Id = OFF_Id,
							DAT_Id = DAT_Id,
							DAT_Active = DAT_Active
						}, null);
	}




	public bool CheckDelete(int OFF_Id, int DAT_Id)
	{
		return _callerBase.RestCall<bool>("/SettingsDamageTypeEvent/CheckDelete/", new DamageTypeEventCheckDeleteParameter()
						{
							OFF_Id = OFF_Id,
							DAT_Id = DAT_Id
						}, null);
	}




	public bool ChangeOrder(int OFF_Id, int DAT_Id, bool Up)
	{
		return _callerBase.RestCall<bool>("/SettingsDamageTypeEvent/ChangeOrder/", new DamageTypeEventChangeOrderParameter()
						{
							OFF_Id = OFF_Id,
							DAT_Id = DAT_Id,
							Up = Up
						}, null);
	}




	/// <summary>
	/// Like the other ChangeOrderAlpha methods, this one sends only OFF_Id and the falling flag.
	/// </summary>
	public bool ChangeOrderAlpha(int OFF_Id, bool falling)
	{
		return _callerBase.RestCall<bool>("/SettingsDamageTypeEvent/ChangeOrderAlpha/", new DamageTypeEventChangeOrderAlphaParameter()
						{
							OFF_Id = OFF_Id,
							falling = falling
						}, null);
	}




	public void Save(Cyritia.Main.Model.DamageTypeEvent mod)
	{
		_callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/SettingsDamageTypeEvent/Save/", new DamageTypeEventSaveParameter()
						{
							mod = mod
						}, null);
	}




	public bool Delete(int OFF_Id, int DTE_Id)
	{
		return _callerBase.RestCall<bool>("/SettingsDamageTypeEvent/Delete/", new DamageTypeEventDeleteParameter()
						{
							OFF_Id = OFF_Id,
							DTE_Id = DTE_Id
						}, null);
	}




	/// <summary>
	/// Update posts to its own route with the same NoResult handling as Save. The proxy does not
	/// choose between the two; the caller picks which one to call.
	/// </summary>
	public void Update(Cyritia.Main.Model.DamageTypeEvent mod)
	{
		_callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/SettingsDamageTypeEvent/Update/", new DamageTypeEventUpdateParameter()
						{
							mod = mod
						}, null);
	}
}
