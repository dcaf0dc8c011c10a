/*
 * Passes order reception rule operations on to ICallerBase.RestCall under
 * "/SettingsOrderSettingsOrderRule/", one parameter object per call. GetSingleNew and SaveNew
 * handle reads and writes of a single rule, and GetNew, Search, GetSingleNew and SaveNew all use
 * the OrderReceptionRule model. The class implements IEditorDataAccess alongside IOrderRule and
 * holds no state but the injected caller.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings.OrderSettings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings.OrderSettings;

namespace Cyritia.Main.ServerProxy.Settings.OrderSettings;

public class OrderRule : IEditorDataAccess, IOrderRule
{
	private readonly ICallerBase _callerBase;

	public OrderRule(ICallerBase callerBase)
	{
		_callerBase = callerBase;
	}

	/// <summary>
	/// Delete is sent straight away. CheckDelete is a separate route, and the caller has to call it
	/// first if the check is wanted.
	/// </summary>
	public bool Delete(int OFF_Id, int ORU_Id)
	{
		return _callerBase.RestCall<bool>("/SettingsOrderSettingsOrderRule/Delete/",
			new OrderRuleDeleteParameter
			{
				OFF_Id = OFF_Id, ORU_Id = ORU_Id
			});
	}

	public bool CheckDelete(int OFF_Id, int ORU_Id)
	{
		return _callerBase.RestCall<bool>("/SettingsOrderSettingsOrderRule/CheckDelete/",
			new OrderRuleCheckDeleteParameter
			{
				OFF_Id = OFF_Id, ORU_Id = ORU_Id
			});
	}

	public OrderReceptionRule GetNew(int OFF_Id)
	{
		return _callerBase.RestCall<OrderReceptionRule>("/SettingsOrderSettingsOrderRule/GetNew/",
			new OrderRuleGetNewParameter
			{
				OFF_Id = OFF_Id
			});
	}

	public List<OrderReceptionRule> Search(int OFF_Id, bool activeOnly)
	{
		return _callerBase.RestCall<List<OrderReceptionRule>>("/SettingsOrderSettingsOrderRule/Search/",
			new OrderRuleSearchParameter
			{
				OFF_Id = OFF_Id, activeOnly = activeOnly
			});
	}

	/// <summary>
	/// There is no GetSingle route in this proxy; this is the only read of one rule, keyed by
	/// ORU_Id.
	/// </summary>
	public OrderReceptionRule GetSingleNew(int OFF_Id, int ORU_Id)
	{
		return _callerBase.RestCall<OrderReceptionRule>("/SettingsOrderSettingsOrderRule/GetSingleNew/",
			new OrderRuleGetSingleNewParameter
			{
				OFF_Id = OFF_Id, ORU_Id = ORU_Id
			});
	}

	/// <summary>
	/// The model is the only content of the parameter object, and nothing is returned to the
	/// caller.
	/// </summary>
	public void SaveNew(OrderReceptionRule mod)
	{
		_callerBase.RestCall<NoResult>("/SettingsOrderSettingsOrderRule/SaveNew/",
			new OrderRuleSaveNewParameter
			{
				mod = mod
			});
	}

	public bool ChangeOrderAlpha(int OFF_Id, bool falling)
	{
		return _callerBase.RestCall<bool>("/SettingsOrderSettingsOrderRule/ChangeOrderAlpha/",
			new OrderRuleChangeOrderAlphaParameter { OFF_Id = OFF_Id, falling = falling });
	}

	/// <summary>
	/// The id is passed as itemId here and in SetActive, not as ORU_Id as in Delete and
	/// CheckDelete. The up and active flags are forwarded unchanged.
	/// </summary>
	public bool ChangeOrder(int OFF_Id, int itemId, bool up)
	{
		return _callerBase.RestCall<bool>("/SettingsOrderSettingsOrderRule/ChangeOrder/",
			new OrderRuleChangeOrderParameter { OFF_Id = OFF_Id, itemId = itemId, up = up });
	}

	public bool SetActive(int OFF_Id, int itemId, bool active)
	{
		return _callerBase.RestCall<bool>("/SettingsOrderSettingsOrderRule/SetActive/",
			new OrderRuleSetActiveParameter { OFF_Id = OFF_Id, itemId = itemId, active = active });
	}
}
