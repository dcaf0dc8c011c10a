/*
 * Passes delivery life cycle operations on to ICallerBase.RestCall under
 * "/SettingsLifeCyclesDeliveryLifeCycleGroup/". Each method wraps its arguments in a dedicated
 * parameter type. Although the class name ends in Group, every method reads or writes
 * DeliveryLifeCycle models, so the model type needs no qualification. It keeps no state besides
 * the caller and implements IEditorDataAccess alongside IDeliveryLifeCycleGroup.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings.LifeCycles;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Settings.LifeCycle;
using Cyritia.Main.Server.Interfaces.Settings.LifeCycles;

namespace Cyritia.Main.ServerProxy.Settings.LifeCycles;

public class DeliveryLifeCycleGroup : IEditorDataAccess, IDeliveryLifeCycleGroup
{
	private readonly ICallerBase _callerBase;

	public DeliveryLifeCycleGroup(ICallerBase callerBase)
	{
		_callerBase = callerBase;
	}

	public DeliveryLifeCycle GetNew(int OFF_Id)
	{
		return _callerBase.RestCall<DeliveryLifeCycle>("/SettingsLifeCyclesDeliveryLifeCycleGroup/GetNew/",
			new DeliveryLifeCycleGroupGetNewParameter
			{
				OFF_Id = OFF_Id
			});
	}

	/// <summary>
	/// Returns a list of models rather than a bool, unlike Status.SetDefault. The list is passed
	/// back exactly as RestCall returns it.
	/// </summary>
	public List<DeliveryLifeCycle> SetDefault(int OFF_Id, int DLC_Id)
	{
		return _callerBase.RestCall<List<DeliveryLifeCycle>>("/SettingsLifeCyclesDeliveryLifeCycleGroup/SetDefault/",
			new DeliveryLifeCycleGroupSetDefaultParameter
			{
				OFF_Id = OFF_Id, DLC_Id = DLC_Id
			});
	}

	public bool SetActive(int OFF_Id, int DLC_Id, bool DLC_Active)
	{
		return _callerBase.RestCall<bool>("/SettingsLifeCyclesDeliveryLifeCycleGroup/SetActive/",
			new DeliveryLifeCycleGroupSetActiveParameter
			{
				OFF_Id = OFF_Id, DLC_Id = DLC_Id, DLC_Active = DLC_Active
			});
	}

	/// <summary>
	/// The item to move is sent under the name SWK_Id, not DLC_Id as in the other methods here. Up
	/// is forwarded unchanged.
	/// </summary>
	public bool ChangeOrder(int OFF_Id, int SWK_Id, bool Up)
	{
		return _callerBase.RestCall<bool>("/SettingsLifeCyclesDeliveryLifeCycleGroup/ChangeOrder/",
			new DeliveryLifeCycleGroupChangeOrderParameter
			{
				OFF_Id = OFF_Id, SWK_Id = SWK_Id, Up = Up
			});
	}

	public bool ChangeOrderAlpha(int OFF_Id, bool falling)
	{
		return _callerBase.RestCall<bool>("/SettingsLifeCyclesDeliveryLifeCycleGroup/ChangeOrderAlpha/",
			new DeliveryLifeCycleGroupChangeOrderAlphaParameter
			{
				OFF_Id = OFF_Id, falling = falling
			});
	}

	/// <summary>
	/// This is a separate route from Delete, and Delete does not call it, so any check has to come
	/// from the caller first.
	/// </summary>
	public bool CheckDelete(int OFF_Id, int DLC_Id)
	{
		return _callerBase.RestCall<bool>("/SettingsLifeCyclesDeliveryLifeCycleGroup/CheckDelete/",
			new DeliveryLifeCycleGroupCheckDeleteParameter
			{
				OFF_Id = OFF_Id, DLC_Id = DLC_Id
			});
	}

	public bool Delete(int OFF_Id, int DLC_Id)
	{
		return _callerBase.RestCall<bool>("/SettingsLifeCyclesDeliveryLifeCycleGroup/Delete/",
			new DeliveryLifeCycleGroupDeleteParameter
			{
				OFF_Id = OFF_Id, DLC_Id = DLC_Id
			});
	}

	/// <summary>
	/// activeOnly is only forwarded; no filtering of the returned list happens in this method.
	/// </summary>
	public List<DeliveryLifeCycle> Search(int OFF_Id, bool activeOnly)
	{
		return _callerBase.RestCall<List<DeliveryLifeCycle>>("/SettingsLifeCyclesDeliveryLifeCycleGroup/Search/",
			new DeliveryLifeCycleGroupSearchParameter
			{
				OFF_Id = OFF_Id, activeOnly = activeOnly
			});
	}

	public DeliveryLifeCycle GetSingle(int OFF_Id, int DLC_Id)
	{
		return _callerBase.RestCall<DeliveryLifeCycle>("/SettingsLifeCyclesDeliveryLifeCycleGroup/GetSingle/",
			new DeliveryLifeCycleGroupGetSingleParameter
			{
				OFF_Id = OFF_Id, DLC_Id = DLC_Id
			});
	}

	/// <summary>
	/// This is the only Save among these proxies that returns the model: RestCall is typed to
	/// DeliveryLifeCycle and its result goes back to the caller instead of being dropped.
	/// </summary>
	public DeliveryLifeCycle Save(DeliveryLifeCycle mod)
	{
		return _callerBase.RestCall<DeliveryLifeCycle>("/SettingsLifeCyclesDeliveryLifeCycleGroup/Save/",
			new DeliveryLifeCycleGroupSaveParameter
			{
				mod = mod
			});
	}
}
