/*
 * Client for accounting schemes and their rule groups: every method packs its arguments into a
 * dedicated parameter object and hands it, with a route under /EconomyAccountingScheme/, to the
 * injected ICallerBase, returning the typed result. Besides the list, order, activity, default and
 * delete routes, it saves single AccountingRule models and whole AccountingRuleGroup sets keyed by
 * a PAE_PriceAccountingType value. The instance holds only the caller, so as far as this code
 * goes, calls may come in any order.
 */
namespace Cyritia.Main.ServerProxy.Economy
{
	using Cyritia.Main.Api.Model.Parameters.Economy;
	using Cyritia.Main.Api.Model.Models;
	using Cyritia.Main.Model;
	using Cyritia.Main.Model.Tables;
	using Cyritia.Main.Server.Interfaces.Economy;
	using System.Collections.Generic;

	public class AccountingScheme : Cyritia.Main.Model.IEditorDataAccess, IAccountingScheme
	{

		private readonly ICallerBase _callerBase;

		public AccountingScheme(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

		public bool ChangeOrderAlpha(int OFF_Id, bool falling)
		{
			return _callerBase.RestCall<bool>($"/EconomyAccountingScheme/ChangeOrderAlpha/", new AccountingSchemeChangeOrderAlphaParameter()
			{
				OFF_Id = OFF_Id,
				falling = falling
			}, null);
		}

		/// <summary>
		/// The sibling proxies name these arguments with prefixed ids and Up; here they are itemId
		/// and up, and the parameter object uses the same lowercase names.
		/// </summary>
		public bool ChangeOrder(int OFF_Id, int itemId, bool up)
		{
			return _callerBase.RestCall<bool>($"/EconomyAccountingScheme/ChangeOrder/", new AccountingSchemeChangeOrderParameter()
			{
				OFF_Id = OFF_Id,
				itemId = itemId,
				up = up
			}, null);
		}

		public bool CheckDelete(int OFF_Id, int itemId)
		{
			return _callerBase.RestCall<bool>($"/EconomyAccountingScheme/CheckDelete/", new AccountingSchemeCheckDeleteParameter()
			{
				OFF_Id = OFF_Id,
				itemId = itemId
			}, null);
		}

		public bool Delete(int OFF_Id, int itemId)
		{
			return _callerBase.RestCall<bool>($"/EconomyAccountingScheme/Delete/", new AccountingSchemeDeleteParameter()
			{
				OFF_Id = OFF_Id,
				itemId = itemId
			}, null);
		}

		public bool SetActive(int OFF_Id, int itemId, bool active)
		{
			return _callerBase.RestCall<bool>($"/EconomyAccountingScheme/SetActive/", new AccountingSchemeSetActiveParameter()
			{
				OFF_Id = OFF_Id,
				itemId = itemId,
				active = active
			}, null);
		}

		/// <summary>
		/// The model goes under the property model, not mod as in the other Save proxies; the
		/// NoResult value is discarded.
		/// </summary>
		public void Save(Cyritia.Main.Model.AccountingScheme model)
		{
			_callerBase.RestCall<NoResult>($"/EconomyAccountingScheme/Save/", new AccountingSchemeSaveParameter()
			{
				model = model
			}, null);
		}

		/// <summary>
		/// nullable is sent alongside the rule and the proxy gives it no meaning of its own; the
		/// int result is returned unchanged.
		/// </summary>
		public int SaveAccountingRule(Cyritia.Main.Model.AccountingRule model, bool nullable)
		{
			return _callerBase.RestCall<int>($"/EconomyAccountingScheme/SaveAccountingRule/", new AccountingSchemeSaveAccountingRuleParameter()
			{
				model = model,
				nullable = nullable
			}, null);
		}

		public Cyritia.Main.Model.AccountingScheme GetNew(int OFF_Id)
		{
			return _callerBase.RestCall<Cyritia.Main.Model.AccountingScheme>($"/EconomyAccountingScheme/GetNew/", new AccountingSchemeGetNewParameter()
			{
				OFF_Id = OFF_Id
			}, null);
		}

		/// <summary>
		/// The flag is forwarded under the name showInactive, where the sibling Search proxies send
		/// activeOnly, and the result is typed IEnumerable rather than List.
		/// </summary>
		public IEnumerable<Cyritia.Main.Model.AccountingScheme> Search(int OFF_Id, bool showInactive)
		{
			return _callerBase.RestCall<IEnumerable<Cyritia.Main.Model.AccountingScheme>>($"/EconomyAccountingScheme/Search/", new AccountingSchemeSearchParameter()
			{
				OFF_Id = OFF_Id,
				showInactive = showInactive
			}, null);
		}

		/// <summary>
		/// The scheme id is sent under the plain name Id, not a prefixed one.
		/// </summary>
		public Cyritia.Main.Model.AccountingScheme GetSingle(int OFF_Id, int Id)
		{
			return _callerBase.RestCall<Cyritia.Main.Model.AccountingScheme>($"/EconomyAccountingScheme/GetSingle/", new AccountingSchemeGetSingleParameter()
			{
				OFF_Id = OFF_Id,
				Id = Id
			}, null);
		}

		/// <summary>
		/// A rule group is requested by parent id plus a PAE_PriceAccountingType value;
		/// SaveAccountingRuleGroup takes the same enum together with an AccountingRuleGroup, the
		/// type returned here.
		/// </summary>
		public AccountingRuleGroup GetRulesFromParent(int OFF_Id, int ParentId, PAE_PriceAccountingType PAE_Id)
		{
			return _callerBase.RestCall<AccountingRuleGroup>($"/EconomyAccountingScheme/GetRulesFromParent/", new AccountingSchemeGetRulesFromParentParameter()
			{
				OFF_Id = OFF_Id,
				ParentId = ParentId,
				PAE_Id = PAE_Id
			}, null);
		}

		public bool SaveAccountingRuleGroup(int OFF_Id, PAE_PriceAccountingType PAE_Id, AccountingRuleGroup model)
		{
			return _callerBase.RestCall<bool>($"/EconomyAccountingScheme/SaveAccountingRuleGroup/", new AccountingSchemeSaveAccountingRuleGroupParameter()
			{
				OFF_Id = OFF_Id,
				PAE_Id = PAE_Id,
				model = model
			}, null);
		}

		/// <summary>
		/// Returns a list of schemes rather than a bool, as the SetDefault routes of Account and
		/// AccountsReceivableGroup do.
		/// </summary>
		public List<Cyritia.Main.Model.AccountingScheme> SetDefault(int OFF_Id, int ASC_Id)
		{
			return _callerBase.RestCall<List<Cyritia.Main.Model.AccountingScheme>>($"/EconomyAccountingScheme/SetDefault/", new AccountingSchemeSetDefaultParameter()
			{
				OFF_Id = OFF_Id,
				ASC_Id = ASC_Id
			}, null);
		}




	}
}
