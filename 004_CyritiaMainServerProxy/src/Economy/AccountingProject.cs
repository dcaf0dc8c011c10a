/*
 * Forwards accounting-project operations to routes under /EconomyAccountingProject/. Each method
 * copies its arguments into a parameter object specific to that route and returns what
 * ICallerBase.RestCall gives back for the requested type. The class holds no state except the
 * injected caller and validates nothing, so empty or null values reach the endpoint exactly as
 * given.
 */
namespace Cyritia.Main.ServerProxy.Economy
{
	using Cyritia.Main.Api.Model.Parameters.Economy;
	using Cyritia.Main.Api.Model.Models;
	using Cyritia.Main.Model;
	using Cyritia.Main.Server.Interfaces.Economy;
	using System.Collections.Generic;

	public class AccountingProject : Cyritia.Main.Model.IEditorDataAccess, IAccountingProject
	{

		/// <summary>
		/// Set once by the constructor and shared by every method.
		/// </summary>
		private readonly ICallerBase _callerBase;

		public AccountingProject(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

		public Cyritia.Main.Model.AccountingProject GetNew(int OFF_Id)
		{
			return _callerBase.RestCall<Cyritia.Main.Model.AccountingProject>($"/EconomyAccountingProject/GetNew/", new AccountingProjectGetNewParameter()
			{
				OFF_Id = OFF_Id
			}, null);
		}

		/// <summary>
		/// APR_Active carries the wanted flag; the bool result is the endpoint's answer, returned
		/// as is.
		/// </summary>
		public bool SetActive(int OFF_Id, int APR_Id, bool APR_Active)
		{
			return _callerBase.RestCall<bool>($"/EconomyAccountingProject/SetActive/", new AccountingProjectSetActiveParameter()
			{
				OFF_Id = OFF_Id,
				APR_Id = APR_Id,
				APR_Active = APR_Active
			}, null);
		}

		public bool CheckDelete(int OFF_Id, int APR_Id)
		{
			return _callerBase.RestCall<bool>($"/EconomyAccountingProject/CheckDelete/", new AccountingProjectCheckDeleteParameter()
			{
				OFF_Id = OFF_Id,
				APR_Id = APR_Id
			}, null);
		}

		public bool Delete(int OFF_Id, int APR_Id)
		{
			return _callerBase.RestCall<bool>($"/EconomyAccountingProject/Delete/", new AccountingProjectDeleteParameter()
			{
				OFF_Id = OFF_Id,
				APR_Id = APR_Id
			}, null);
		}

		/// <summary>
		/// activeOnly travels under that exact name; the list is returned as received, with no
		/// filtering or sorting here.
		/// </summary>
		public List<Cyritia.Main.Model.AccountingProject> Search(int OFF_Id, bool activeOnly)
		{
			return _callerBase.RestCall<List<Cyritia.Main.Model.AccountingProject>>($"/EconomyAccountingProject/Search/", new AccountingProjectSearchParameter()
			{
				OFF_Id = OFF_Id,
				activeOnly = activeOnly
			}, null);
		}

		public Cyritia.Main.Model.AccountingProject GetSingle(int OFF_Id, int APR_Id)
		{
			return _callerBase.RestCall<Cyritia.Main.Model.AccountingProject>($"/EconomyAccountingProject/GetSingle/", new AccountingProjectGetSingleParameter()
			{
				OFF_Id = OFF_Id,
				APR_Id = APR_Id
			}, null);
		}

		/// <summary>
		/// The request uses NoResult as its result type and the return value is discarded, which is
		/// why the method is void.
		/// </summary>
		public void Save(Cyritia.Main.Model.AccountingProject mod)
		{
			_callerBase.RestCall<NoResult>($"/EconomyAccountingProject/Save/", new AccountingProjectSaveParameter()
			{
				mod = mod
			}, null);
		}

		/// <summary>
		/// Up picks the direction of the move for one APR_Id; ChangeOrderAlpha instead sends only
		/// OFF_Id and the falling flag, with no item id.
		/// </summary>
		public bool ChangeOrder(int OFF_Id, int APR_Id, bool Up)
		{
			return _callerBase.RestCall<bool>($"/EconomyAccountingProject/ChangeOrder/", new AccountingProjectChangeOrderParameter()
			{
				OFF_Id = OFF_Id,
				APR_Id = APR_Id,
				Up = Up
			}, null);
		}

		public bool ChangeOrderAlpha(int OFF_Id, bool falling)
		{
			return _callerBase.RestCall<bool>($"/EconomyAccountingProject/ChangeOrderAlpha/", new AccountingProjectChangeOrderAlphaParameter()
			{
				OFF_Id = OFF_Id,
				falling = falling
			}, null);
		}




	}
}
