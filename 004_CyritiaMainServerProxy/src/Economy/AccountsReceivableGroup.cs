/*
 * Proxy for accounts receivable groups: each method wraps its arguments in a parameter object
 * named after the route and passes it to the injected caller under
 * /EconomyAccountsReceivableGroup/, returning the typed result. Its set of routes matches the
 * Account proxy except for the Excel export and name check. Nothing is cached or validated
 * locally, so every call reaches the endpoint with its arguments unchanged.
 */
namespace Cyritia.Main.ServerProxy.Economy
{
	using Cyritia.Main.Api.Model.Parameters.Economy;
	using Cyritia.Main.Api.Model.Models;
	using Cyritia.Main.Model;
	using Cyritia.Main.Server.Interfaces.Economy;
	using System.Collections.Generic;

	public class AccountsReceivableGroup : Cyritia.Main.Model.IEditorDataAccess, IAccountsReceivableGroup
	{

		/// <summary>
		/// Shared by all methods and fixed for the life of the instance.
		/// </summary>
		private readonly ICallerBase _callerBase;

		public AccountsReceivableGroup(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

		public Cyritia.Main.Model.AccountsReceivableGroup GetNew(int OFF_Id)
		{
			return _callerBase.RestCall<Cyritia.Main.Model.AccountsReceivableGroup>($"/EconomyAccountsReceivableGroup/GetNew/", new AccountsReceivableGroupGetNewParameter()
			{
				OFF_Id = OFF_Id
			}, null);
		}

		/// <summary>
		/// The answer is a List of groups, not a bool, so callers get a collection back from a
		/// default change.
		/// </summary>
		public List<Cyritia.Main.Model.AccountsReceivableGroup> SetDefault(int OFF_Id, int ARG_Id)
		{
			return _callerBase.RestCall<List<Cyritia.Main.Model.AccountsReceivableGroup>>($"/EconomyAccountsReceivableGroup/SetDefault/", new AccountsReceivableGroupSetDefaultParameter()
			{
				OFF_Id = OFF_Id,
				ARG_Id = ARG_Id
			}, null);
		}

		public bool SetActive(int OFF_Id, int ARG_Id, bool ARG_Active)
		{
			return _callerBase.RestCall<bool>($"/EconomyAccountsReceivableGroup/SetActive/", new AccountsReceivableGroupSetActiveParameter()
			{
				OFF_Id = OFF_Id,
				ARG_Id = ARG_Id,
				ARG_Active = ARG_Active
			}, null);
		}

		/// <summary>
		/// Only reports the endpoint's bool; Delete is a separate request with the same ids.
		/// </summary>
		public bool CheckDelete(int OFF_Id, int ARG_Id)
		{
			return _callerBase.RestCall<bool>($"/EconomyAccountsReceivableGroup/CheckDelete/", new AccountsReceivableGroupCheckDeleteParameter()
			{
				OFF_Id = OFF_Id,
				ARG_Id = ARG_Id
			}, null);
		}

		public bool Delete(int OFF_Id, int ARG_Id)
		{
			return _callerBase.RestCall<bool>($"/EconomyAccountsReceivableGroup/Delete/", new AccountsReceivableGroupDeleteParameter()
			{
				OFF_Id = OFF_Id,
				ARG_Id = ARG_Id
			}, null);
		}

		/// <summary>
		/// Up sets the direction of the move for one ARG_Id.
		/// </summary>
		public bool ChangeOrder(int OFF_Id, int ARG_Id, bool Up)
		{
			return _callerBase.RestCall<bool>($"/EconomyAccountsReceivableGroup/ChangeOrder/", new AccountsReceivableGroupChangeOrderParameter()
			{
				OFF_Id = OFF_Id,
				ARG_Id = ARG_Id,
				Up = Up
			}, null);
		}

		public bool ChangeOrderAlpha(int OFF_Id, bool falling)
		{
			return _callerBase.RestCall<bool>($"/EconomyAccountsReceivableGroup/ChangeOrderAlpha/", new AccountsReceivableGroupChangeOrderAlphaParameter()
			{
				OFF_Id = OFF_Id,
				falling = falling
			}, null);
		}

		/// <summary>
		/// activeOnly is passed under that name, and the list is returned exactly as RestCall
		/// yields it.
		/// </summary>
		public List<Cyritia.Main.Model.AccountsReceivableGroup> Search(int OFF_Id, bool activeOnly)
		{
			return _callerBase.RestCall<List<Cyritia.Main.Model.AccountsReceivableGroup>>($"/EconomyAccountsReceivableGroup/Search/", new AccountsReceivableGroupSearchParameter()
			{
				OFF_Id = OFF_Id,
				activeOnly = activeOnly
			}, null);
		}

		public Cyritia.Main.Model.AccountsReceivableGroup GetSingle(int OFF_Id, int ARG_Id)
		{
			return _callerBase.RestCall<Cyritia.Main.Model.AccountsReceivableGroup>($"/EconomyAccountsReceivableGroup/GetSingle/", new AccountsReceivableGroupGetSingleParameter()
			{
				OFF_Id = OFF_Id,
				ARG_Id = ARG_Id
			}, null);
		}

		/// <summary>
		/// The result type is NoResult and the returned value is ignored, so a void Save gives the
		/// caller no confirmation value.
		/// </summary>
		public void Save(Cyritia.Main.Model.AccountsReceivableGroup mod)
		{
			_callerBase.RestCall<NoResult>($"/EconomyAccountsReceivableGroup/Save/", new AccountsReceivableGroupSaveParameter()
			{
				mod = mod
			}, null);
		}




	}
}
