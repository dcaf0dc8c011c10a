/*
 * Forwards each damage reason settings operation to a remote call. Every method copies its
 * arguments into a matching parameter object and passes it to the shared ICallerBase together with
 * a fixed route string and a null third argument. It then returns whatever that call yields, typed
 * as the method's result. No state other than the injected caller is held, and no method relies on
 * another having run first, so the calls may come in any order.
 */
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Api.Model.Parameters.Settings;

namespace Cyritia.Main.ServerProxy.Settings;

public class DamageReason : IEditorDataAccess, IDamageReason
{
	private readonly ICallerBase _callerBase;
	/// <summary>
	/// The caller is stored without a null check, so a null argument only shows up as a
	/// NullReferenceException on the first method call.
	/// </summary>
	public DamageReason(ICallerBase callerBase)
	{
		_callerBase = callerBase;
	}



	public Cyritia.Main.Model.DamageReason GetNew(int OFF_Id)
	{
		// Each route follows "/SettingsDamageReason/<method>/"; the string is not checked at
		// compile time, so a typo here only fails at run time.
		return _callerBase.RestCall<Cyritia.Main.Model.DamageReason>("/SettingsDamageReason/GetNew/", new DamageReasonGetNewParameter()
						{
							OFF_Id = OFF_Id
						}, null);
	}




	public bool SetActive(int OFF_Id, int DAR_Id, bool DAR_Active)
	{
		return _callerBase.RestCall<bool>("/SettingsDamageReason/SetActive/", new DamageReasonSetActiveParameter()
						{
							OFF_Id = OFF_Id,
							DAR_Id = DAR_Id,
							DAR_Active = DAR_Active
						}, null);
	}




	public bool CheckDelete(int OFF_Id, int DAR_Id)
	{
		return _callerBase.RestCall<bool>("/SettingsDamageReason/CheckDelete/", new DamageReasonCheckDeleteParameter()
						{
							OFF_Id = OFF_Id,
							DAR_Id = DAR_Id
						}, null);
	}




	public bool Delete(int OFF_Id, int DAR_Id)
	{
		return _callerBase.RestCall<bool>("/SettingsDamageReason/Delete/", new DamageReasonDeleteParameter()
						{
							OFF_Id = OFF_Id,
							DAR_Id = DAR_Id
						}, null);
	}




	/// <summary>
	/// The Up flag is forwarded unchanged; this proxy does no reordering itself and returns the
	/// bool from the call.
	/// </summary>
	public bool ChangeOrder(int OFF_Id, int DAR_Id, bool Up)
	{
		return _callerBase.RestCall<bool>("/SettingsDamageReason/ChangeOrder/", new DamageReasonChangeOrderParameter()
						{
							OFF_Id = OFF_Id,
							DAR_Id = DAR_Id,
							Up = Up
						}, null);
	}




	public bool ChangeOrderAlpha(int OFF_Id, bool falling)
	{
		return _callerBase.RestCall<bool>("/SettingsDamageReason/ChangeOrderAlpha/", new DamageReasonChangeOrderAlphaParameter()
						{
							OFF_Id = OFF_Id,
							falling = falling
						}, null);
	}




	public System.Collections.Generic.List<Cyritia.Main.Model.DamageReason> Search(int OFF_Id, bool activeOnly)
	{
		return _callerBase.RestCall<System.Collections.Generic.List<Cyritia.Main.Model.DamageReason>>("/SettingsDamageReason/Search/", new DamageReasonSearchParameter()
						{
							OFF_Id = OFF_Id,
							activeOnly = activeOnly
						}, null);
	}




	public Cyritia.Main.Model.DamageReason GetSingle(int OFF_Id, int DAR_Id)
	{
		return _callerBase.RestCall<Cyritia.Main.Model.DamageReason>("/SettingsDamageReason/GetSingle/", new DamageReasonGetSingleParameter()
						{
							OFF_Id = OFF_Id,
							DAR_Id = DAR_Id
						}, null);
	}




	/// <summary>
	/// The NoResult value from RestCall is discarded, so the caller gets nothing back beyond the
	/// call completing; mod is sent without a null check.
	/// </summary>
	public void Save(Cyritia.Main.Model.DamageReason mod)
	{
		_callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/SettingsDamageReason/Save/", new DamageReasonSaveParameter()
						{
							mod = mod
						}, null);
	}
}
