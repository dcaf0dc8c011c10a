/*
 * Proxy for accounting rules over routes under /EconomyAccountingRule/. Each call builds one
 * parameter object and returns the typed result from the injected caller.
 * AccountingScheme.SaveAccountingRule also sends AccountingRule models, but to a scheme route
 * rather than to one here.
 */
namespace Cyritia.Main.ServerProxy.Economy
{
	using Cyritia.Main.Api.Model.Parameters.Economy;
	using Cyritia.Main.Api.Model.Models;
	using Cyritia.Main.Model;
	using Cyritia.Main.Server.Interfaces.Economy;
	using System.Collections.Generic;

	public class AccountingRule : Cyritia.Main.Model.IEditorDataAccess, IAccountingRule
	{

		/// <summary>
		/// Readonly, so the caller chosen at construction serves every request this instance makes.
		/// </summary>
		private readonly ICallerBase _callerBase;

		public AccountingRule(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

		public Cyritia.Main.Model.AccountingRule GetNew(int OFF_Id)
		{
			return _callerBase.RestCall<Cyritia.Main.Model.AccountingRule>($"/EconomyAccountingRule/GetNew/", new AccountingRuleGetNewParameter()
			{
				OFF_Id = OFF_Id
			}, null);
		}

		public bool SetActive(int OFF_Id, int ACR_Id, bool ACR_Active)
		{
			return _callerBase.RestCall<bool>($"/EconomyAccountingRule/SetActive/", new AccountingRuleSetActiveParameter()
			{
				OFF_Id = OFF_Id,
				ACR_Id = ACR_Id,
				ACR_Active = ACR_Active
			}, null);
		}

		/// <summary>
		/// Returns only the endpoint's bool; Delete, given the same ids, is a separate request, and
		/// the proxy does not gate it on this one.
		/// </summary>
		public bool CheckDelete(int OFF_Id, int ACR_Id)
		{
			return _callerBase.RestCall<bool>($"/EconomyAccountingRule/CheckDelete/", new AccountingRuleCheckDeleteParameter()
			{
				OFF_Id = OFF_Id,
				ACR_Id = ACR_Id
			}, null);
		}

		public bool Delete(int OFF_Id, int ACR_Id)
		{
			return _callerBase.RestCall<bool>($"/EconomyAccountingRule/Delete/", new AccountingRuleDeleteParameter()
			{
				OFF_Id = OFF_Id,
				ACR_Id = ACR_Id
			}, null);
		}

		/// <summary>
		/// Typed as List&lt;AccountingRule&gt;, while AccountingScheme.Search returns an
		/// IEnumerable.
		/// </summary>
		public List<Cyritia.Main.Model.AccountingRule> Search(int OFF_Id, bool activeOnly)
		{
			return _callerBase.RestCall<List<Cyritia.Main.Model.AccountingRule>>($"/EconomyAccountingRule/Search/", new AccountingRuleSearchParameter()
			{
				OFF_Id = OFF_Id,
				activeOnly = activeOnly
			}, null);
		}

		public bool ChangeOrder(int OFF_Id, int ACR_Id, bool Up)
		{
			return _callerBase.RestCall<bool>($"/EconomyAccountingRule/ChangeOrder/", new AccountingRuleChangeOrderParameter()
			{
				OFF_Id = OFF_Id,
				ACR_Id = ACR_Id,
				Up = Up
			}, null);
		}

		/// <summary>
		/// Only OFF_Id and falling are sent; no item id is part of this request.
		/// </summary>
		public bool ChangeOrderAlpha(int OFF_Id, bool falling)
		{
			return _callerBase.RestCall<bool>($"/EconomyAccountingRule/ChangeOrderAlpha/", new AccountingRuleChangeOrderAlphaParameter()
			{
				OFF_Id = OFF_Id,
				falling = falling
			}, null);
		}




	}
}
