/*
 * Relays dangerous goods setting operations to the injected ICallerBase. Each method copies its
 * arguments into a matching parameter object and sends it with a route under
 * "/SettingsDangerousGoodsSetting/" and a null third argument. The typed result comes back
 * unchanged. Besides the create, default, active, delete, order, search, read and save calls,
 * SaveColumnOld sends six integer fields and gets an int back. No state other than the caller is
 * kept between calls.
 */
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Api.Model.Parameters.Settings;

namespace Cyritia.Main.ServerProxy.Settings;

public class DangerousGoodsSetting : IEditorDataAccess, IDangerousGoodsSetting
{
	private readonly ICallerBase _callerBase;
	public DangerousGoodsSetting(ICallerBase callerBase)
	{
		_callerBase = callerBase;
	}



	public Cyritia.Main.Model.DangerousGoodsSetting GetNew(int OFF_Id)
	{
		return _callerBase.RestCall<Cyritia.Main.Model.DangerousGoodsSetting>("/SettingsDangerousGoodsSetting/GetNew/", new DangerousGoodsSettingGetNewParameter()
						{
							OFF_Id = OFF_Id
						}, null);
	}




	/// <summary>
	/// SetDefault returns a List&lt;DangerousGoodsSetting&gt; rather than a bool. The proxy passes
	/// whatever list the call yields straight back.
	/// </summary>
	public System.Collections.Generic.List<Cyritia.Main.Model.DangerousGoodsSetting> SetDefault(int OFF_Id, int DGS_Id)
	{
		return _callerBase.RestCall<System.Collections.Generic.List<Cyritia.Main.Model.DangerousGoodsSetting>>("/SettingsDangerousGoodsSetting/SetDefault/", new DangerousGoodsSettingSetDefaultParameter()
						{
							OFF_Id = OFF_Id,
							DGS_Id = DGS_Id
						}, null);
	}




	public bool SetActive(int OFF_Id, int DGS_Id, bool DGS_Active)
	{
		return _callerBase.RestCall<bool>("/SettingsDangerousGoodsSetting/SetActive/", new DangerousGoodsSettingSetActiveParameter()
						{
							OFF_Id = OFF_Id,
							DGS_Id = DGS_Id,
							DGS_Active = DGS_Active
						}, null);
	}




	/// <summary>
	/// CheckDelete and Delete are separate calls. Delete does not call CheckDelete first, so
	/// running the check before deleting is left to the caller.
	/// </summary>
	public bool CheckDelete(int OFF_Id, int DGS_Id)
	{
		return _callerBase.RestCall<bool>("/SettingsDangerousGoodsSetting/CheckDelete/", new DangerousGoodsSettingCheckDeleteParameter()
						{
							OFF_Id = OFF_Id,
							DGS_Id = DGS_Id
						}, null);
	}




	public bool Delete(int OFF_Id, int DGS_Id)
	{
		return _callerBase.RestCall<bool>("/SettingsDangerousGoodsSetting/Delete/", new DangerousGoodsSettingDeleteParameter()
						{
							OFF_Id = OFF_Id,
							DGS_Id = DGS_Id
						}, null);
	}




	public bool ChangeOrder(int OFF_Id, int DGS_Id, bool Up)
	{
		return _callerBase.RestCall<bool>("/SettingsDangerousGoodsSetting/ChangeOrder/", new DangerousGoodsSettingChangeOrderParameter()
						{
							OFF_Id = OFF_Id,
							DGS_Id = DGS_Id,
							Up = Up
						}, null);
	}




	public bool ChangeOrderAlpha(int OFF_Id, bool falling)
	{
		return _callerBase.RestCall<bool>("/SettingsDangerousGoodsSetting/ChangeOrderAlpha/", new DangerousGoodsSettingChangeOrderAlphaParameter()
						{
							OFF_Id = OFF_Id,
							falling = falling
						}, null);
	}




	/// <summary>
	/// activeOnly is forwarded as given. The list is returned exactly as received, with no local
	/// filtering.
	/// </summary>
	public System.Collections.Generic.List<Cyritia.Main.Model.DangerousGoodsSetting> Search(int OFF_Id, bool activeOnly)
	{
		return _callerBase.RestCall<System.Collections.Generic.List<Cyritia.Main.Model.DangerousGoodsSetting>>("/SettingsDangerousGoodsSetting/Search/", new DangerousGoodsSettingSearchParameter()
						{
							OFF_Id = OFF_Id,
							activeOnly = activeOnly
						}, null);
	}




	public Cyritia.Main.Model.DangerousGoodsSetting GetSingle(int OFF_Id, int DGS_Id)
	{
		return _callerBase.RestCall<Cyritia.Main.Model.DangerousGoodsSetting>("/SettingsDangerousGoodsSetting/GetSingle/", new DangerousGoodsSettingGetSingleParameter()
						{
							OFF_Id = OFF_Id,
							DGS_Id = DGS_Id
						}, null);
	}




	/// <summary>
	/// The model is sent as is with no null check, and the NoResult value from the call is dropped.
	/// </summary>
	public void Save(Cyritia.Main.Model.DangerousGoodsSetting mod)
	{
		_callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/SettingsDangerousGoodsSetting/Save/", new DangerousGoodsSettingSaveParameter()
						{
							mod = mod
						}, null);
	}




	/// <summary>
	/// All six integers are copied field for field into the parameter object with no range or
	/// consistency check. The int from RestCall is returned as is.
	/// </summary>
	public int SaveColumnOld(int OFF_Id, int DOO_Id, int DOO_DCC_Id, int DOO_DGS_Id, int DOO_Order, int DOO_Width)
	{
		return _callerBase.RestCall<int>("/SettingsDangerousGoodsSetting/SaveColumnOld/", new DangerousGoodsSettingSaveColumnOldParameter()
						{
							OFF_Id = OFF_Id,
							DOO_Id = DOO_Id,
							DOO_DCC_Id = DOO_DCC_Id,
							DOO_DGS_Id = DOO_DGS_Id,
							DOO_Order = DOO_Order,
							DOO_Width = DOO_Width
						}, null);
	}
}
