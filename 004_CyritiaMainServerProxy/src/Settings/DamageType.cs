/*
 * Passes damage type settings operations through the injected ICallerBase. Each method wraps its
 * arguments in a per-operation parameter object and sends it under a route starting
 * "/SettingsDamageType/", with null as the third argument. The typed result is returned unchanged.
 * The class holds only the caller, so its methods are independent and can be called in any order.
 */
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Api.Model.Parameters.Settings;

namespace Cyritia.Main.ServerProxy.Settings;

public class DamageType : IEditorDataAccess, IDamageType
{
	private readonly ICallerBase _callerBase;
	/// <summary>
	/// No null check is made here; a null caller fails only when the first method dereferences
	/// _callerBase.
	/// </summary>
	public DamageType(ICallerBase callerBase)
	{
		_callerBase = callerBase;
	}



	public Cyritia.Main.Model.DamageType GetNew(int OFF_Id)
	{
		return _callerBase.RestCall<Cyritia.Main.Model.DamageType>("/SettingsDamageType/GetNew/", new DamageTypeGetNewParameter()
						{
							OFF_Id = OFF_Id
						}, null);
	}




	/// <summary>
	/// Unlike SetActive, which returns a bool, SetDefault returns a List&lt;DamageType&gt;. The
	/// proxy builds nothing itself and passes back whatever list the call yields.
	/// </summary>
	public System.Collections.Generic.List<Cyritia.Main.Model.DamageType> SetDefault(int OFF_Id, int DAT_Id)
	{
		return _callerBase.RestCall<System.Collections.Generic.List<Cyritia.Main.Model.DamageType>>("/SettingsDamageType/SetDefault/", new DamageTypeSetDefaultParameter()
						{
							OFF_Id = OFF_Id,
							DAT_Id = DAT_Id
						}, null);
	}




	public bool SetActive(int OFF_Id, int DAT_Id, bool DAT_Active)
	{
		return _callerBase.RestCall<bool>("/SettingsDamageType/SetActive/", new DamageTypeSetActiveParameter()
						{
							OFF_Id = OFF_Id,
							DAT_Id = DAT_Id,
							DAT_Active = DAT_Active
						}, null);
	}




	public bool CheckDelete(int OFF_Id, int DAT_Id)
	{
		return _callerBase.RestCall<bool>("/SettingsDamageType/CheckDelete/", new DamageTypeCheckDeleteParameter()
						{
							OFF_Id = OFF_Id,
							DAT_Id = DAT_Id
						}, null);
	}




	public bool Delete(int OFF_Id, int DAT_Id)
	{
		return _callerBase.RestCall<bool>("/SettingsDamageType/Delete/", new DamageTypeDeleteParameter()
						{
							OFF_Id = OFF_Id,
							DAT_Id = DAT_Id
						}, null);
	}




	public bool ChangeOrder(int OFF_Id, int DAT_Id, bool Up)
	{
		return _callerBase.RestCall<bool>("/SettingsDamageType/ChangeOrder/", new DamageTypeChangeOrderParameter()
						{
							OFF_Id = OFF_Id,
							DAT_Id = DAT_Id,
							Up = Up
						}, null);
	}




	/// <summary>
	/// Unlike ChangeOrder, this method takes no item id: only OFF_Id and the falling flag are sent.
	/// </summary>
	public bool ChangeOrderAlpha(int OFF_Id, bool falling)
	{
		return _callerBase.RestCall<bool>("/SettingsDamageType/ChangeOrderAlpha/", new DamageTypeChangeOrderAlphaParameter()
						{
							OFF_Id = OFF_Id,
							falling = falling
						}, null);
	}




	/// <summary>
	/// activeOnly is only forwarded. This method does no filtering of its own and returns the list
	/// exactly as RestCall yields it.
	/// </summary>
	public System.Collections.Generic.List<Cyritia.Main.Model.DamageType> Search(int OFF_Id, bool activeOnly)
	{
		return _callerBase.RestCall<System.Collections.Generic.List<Cyritia.Main.Model.DamageType>>("/SettingsDamageType/Search/", new DamageTypeSearchParameter()
						{
							OFF_Id = OFF_Id,
							activeOnly = activeOnly
						}, null);
	}




	public Cyritia.Main.Model.DamageType GetSingle(int OFF_Id, int DAT_Id)
	{
		return _callerBase.RestCall<Cyritia.Main.Model.DamageType>("/SettingsDamageType/GetSingle/", new DamageTypeGetSingleParameter()
						{
							OFF_Id = OFF_Id,
							DAT_Id = DAT_Id
						}, null);
	}




	/// <summary>
	/// Save returns nothing. The NoResult value from RestCall is dropped, and the model is sent
	/// without a null check.
	/// </summary>
	public void Save(Cyritia.Main.Model.DamageType mod)
	{
		_callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/SettingsDamageType/Save/", new DamageTypeSaveParameter()
						{
							mod = mod
						}, null);
	}
}
