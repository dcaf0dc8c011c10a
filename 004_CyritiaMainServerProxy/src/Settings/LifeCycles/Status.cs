/*
 * Passes life cycle status operations on to ICallerBase.RestCall under
 * "/SettingsLifeCyclesStatus/". It builds one parameter object per call and copies the arguments
 * in unchanged. Inside this class the simple name Status means the proxy, so the model is always
 * written as Cyritia.Main.Model.Settings.LifeCycle.Status. The only state is the injected caller,
 * and no call depends on another having run first.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings.LifeCycles;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Settings.LifeCycle;
using Cyritia.Main.Server.Interfaces.Settings.LifeCycles;

namespace Cyritia.Main.ServerProxy.Settings.LifeCycles;

public class Status : IEditorDataAccess, IStatus
{
	private readonly ICallerBase _callerBase;

	public Status(ICallerBase callerBase)
	{
		_callerBase = callerBase;
	}

	public Cyritia.Main.Model.Settings.LifeCycle.Status GetNew(int OFF_Id)
	{
		return _callerBase.RestCall<Cyritia.Main.Model.Settings.LifeCycle.Status>("/SettingsLifeCyclesStatus/GetNew/",
			new StatusGetNewParameter
			{
				OFF_Id = OFF_Id
			});
	}
	/// <summary>
	/// Sends only OFF_Id and the falling flag; no single item is named.
	/// </summary>
	public bool ChangeOrderAlpha(int OFF_Id, bool falling)
	{
		return _callerBase.RestCall<bool>("/SettingsLifeCyclesStatus/ChangeOrderAlpha/",
			new StatusChangeOrderAlphaParameter { OFF_Id = OFF_Id, falling = falling });
	}

	/// <summary>
	/// The direction flag is named up, in lower case, matching the field of
	/// StatusChangeOrderParameter. The delivery life cycle, message group and external data format
	/// proxies use Up.
	/// </summary>
	public bool ChangeOrder(int OFF_Id, int STS_Id, bool up)
	{
		return _callerBase.RestCall<bool>("/SettingsLifeCyclesStatus/ChangeOrder/",
			new StatusChangeOrderParameter { OFF_Id = OFF_Id, STS_Id = STS_Id, up = up });
	}

	/// <summary>
	/// This check is its own route; Delete does not call it.
	/// </summary>
	public bool CheckDelete(int OFF_Id, int STS_Id)
	{
		return _callerBase.RestCall<bool>("/SettingsLifeCyclesStatus/CheckDelete/",
			new StatusCheckDeleteParameter { OFF_Id = OFF_Id, STS_Id = STS_Id });
	}

	public bool Delete(int OFF_Id, int STS_Id)
	{
		return _callerBase.RestCall<bool>("/SettingsLifeCyclesStatus/Delete/",
			new StatusDeleteParameter { OFF_Id = OFF_Id, STS_Id = STS_Id });
	}

	public bool SetActive(int OFF_Id, int STS_Id, bool STS_Active)
	{
		return _callerBase.RestCall<bool>("/SettingsLifeCyclesStatus/SetActive/",
			new StatusSetActiveParameter { OFF_Id = OFF_Id, STS_Id = STS_Id, STS_Active = STS_Active });
	}

	/// <summary>
	/// Returns only a bool, whereas the delivery life cycle and message group SetDefault methods
	/// return a list of models.
	/// </summary>
	public bool SetDefault(int OFF_Id, int STS_Id)
	{
		return _callerBase.RestCall<bool>("/SettingsLifeCyclesStatus/SetDefault/",
			new StatusSetDefaultParameter { OFF_Id = OFF_Id, STS_Id = STS_Id });
	}

	public List<Cyritia.Main.Model.Settings.LifeCycle.Status> Search(int OFF_Id, bool activeOnly)
	{
		return _callerBase.RestCall<List<Cyritia.Main.Model.Settings.LifeCycle.Status>>("/SettingsLifeCyclesStatus/Search/",
			new StatusSearchParameter { OFF_Id = OFF_Id, activeOnly = activeOnly });
	}

	public Cyritia.Main.Model.Settings.LifeCycle.Status GetSingle(int OFF_Id, int STS_Id)
	{
		return _callerBase.RestCall<Cyritia.Main.Model.Settings.LifeCycle.Status>("/SettingsLifeCyclesStatus/GetSingle/", new StatusGetSingleParameter
		{
			OFF_Id = OFF_Id, STS_Id = STS_Id
		});
		
	}

	/// <summary>
	/// The model is sent on its own, with no user id or version flag. RestCall is typed to NoResult
	/// and its answer is dropped.
	/// </summary>
	public void Save(Cyritia.Main.Model.Settings.LifeCycle.Status mod)
	{
		_callerBase.RestCall<NoResult>("/SettingsLifeCyclesStatus/Save/",
			new StatusSaveParameter { mod = mod });
	}
}
