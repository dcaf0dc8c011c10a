/*
 * Client-side proxy for accounts: each method copies its arguments into a matching parameter
 * object and passes it, with a fixed route under /EconomyAccount/, to the shared
 * ICallerBase.RestCall, then returns that call's typed result. The class keeps no state beyond the
 * injected caller and checks no argument, so calls need no set order and null or empty values are
 * forwarded unchanged.
 */
namespace Cyritia.Main.ServerProxy.Economy
{
	using Cyritia.Main.Api.Model.Parameters.Economy;
	using Cyritia.Main.Api.Model.Models;
	using Cyritia.Main.Model;
	using Cyritia.Main.Server.Interfaces.Economy;
	using System.Collections.Generic;
	using System.Data;

	public class Account : Cyritia.Main.Model.IEditorDataAccess, IAccount
	{

		/// <summary>
		/// The one channel for every request, assigned once in the constructor; being readonly, it
		/// cannot be swapped for a different caller later.
		/// </summary>
		private readonly ICallerBase _callerBase;

		public Account(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

		public Cyritia.Main.Model.Account GetNew(int OFF_Id)
		{
			return _callerBase.RestCall<Cyritia.Main.Model.Account>($"/EconomyAccount/GetNew/", new AccountGetNewParameter()
			{
				OFF_Id = OFF_Id
			}, null);
		}

		/// <summary>
		/// Unlike SetActive, which gets a bool back, this route yields a whole List of Account
		/// objects.
		/// </summary>
		public List<Cyritia.Main.Model.Account> SetDefault(int OFF_Id, int ACC_Id)
		{
			return _callerBase.RestCall<List<Cyritia.Main.Model.Account>>($"/EconomyAccount/SetDefault/", new AccountSetDefaultParameter()
			{
				OFF_Id = OFF_Id,
				ACC_Id = ACC_Id
			}, null);
		}

		public bool SetActive(int OFF_Id, int ACC_Id, bool ACC_Active)
		{
			return _callerBase.RestCall<bool>($"/EconomyAccount/SetActive/", new AccountSetActiveParameter()
			{
				OFF_Id = OFF_Id,
				ACC_Id = ACC_Id,
				ACC_Active = ACC_Active
			}, null);
		}

		/// <summary>
		/// CheckDelete and Delete take the same OFF_Id and ACC_Id pair and post to sibling routes;
		/// the proxy does not link the two calls.
		/// </summary>
		public bool CheckDelete(int OFF_Id, int ACC_Id)
		{
			return _callerBase.RestCall<bool>($"/EconomyAccount/CheckDelete/", new AccountCheckDeleteParameter()
			{
				OFF_Id = OFF_Id,
				ACC_Id = ACC_Id
			}, null);
		}

		public bool Delete(int OFF_Id, int ACC_Id)
		{
			return _callerBase.RestCall<bool>($"/EconomyAccount/Delete/", new AccountDeleteParameter()
			{
				OFF_Id = OFF_Id,
				ACC_Id = ACC_Id
			}, null);
		}

		public bool ChangeOrder(int OFF_Id, int ACC_Id, bool Up)
		{
			return _callerBase.RestCall<bool>($"/EconomyAccount/ChangeOrder/", new AccountChangeOrderParameter()
			{
				OFF_Id = OFF_Id,
				ACC_Id = ACC_Id,
				Up = Up
			}, null);
		}

		public bool ChangeOrderAlpha(int OFF_Id, bool falling)
		{
			return _callerBase.RestCall<bool>($"/EconomyAccount/ChangeOrderAlpha/", new AccountChangeOrderAlphaParameter()
			{
				OFF_Id = OFF_Id,
				falling = falling
			}, null);
		}

		public List<Cyritia.Main.Model.Account> Search(int OFF_Id, bool activeOnly)
		{
			return _callerBase.RestCall<List<Cyritia.Main.Model.Account>>($"/EconomyAccount/Search/", new AccountSearchParameter()
			{
				OFF_Id = OFF_Id,
				activeOnly = activeOnly
			}, null);
		}

		public Cyritia.Main.Model.Account GetSingle(int OFF_Id, int ACC_Id)
		{
			return _callerBase.RestCall<Cyritia.Main.Model.Account>($"/EconomyAccount/GetSingle/", new AccountGetSingleParameter()
			{
				OFF_Id = OFF_Id,
				ACC_Id = ACC_Id
			}, null);
		}

		/// <summary>
		/// The model is sent under the property name mod, and the result is requested as NoResult
		/// and dropped, so the caller gets nothing back.
		/// </summary>
		public void Save(Cyritia.Main.Model.Account mod)
		{
			_callerBase.RestCall<NoResult>($"/EconomyAccount/Save/", new AccountSaveParameter()
			{
				mod = mod
			}, null);
		}

		/// <summary>
		/// ACC_Id travels with the name, so the endpoint receives both; a null ACC_Name is
		/// forwarded as null.
		/// </summary>
		public bool NameBusy(int OFF_Id, int ACC_Id, string ACC_Name)
		{
			return _callerBase.RestCall<bool>($"/EconomyAccount/NameBusy/", new AccountNameBusyParameter()
			{
				OFF_Id = OFF_Id,
				ACC_Id = ACC_Id,
				ACC_Name = ACC_Name
			}, null);
		}

		/// <summary>
		/// Comes back as an untyped System.Data.DataSet rather than a typed list.
		/// </summary>
		public DataSet GetAllForExcelExport(int OFF_Id)
		{
			return _callerBase.RestCall<DataSet>($"/EconomyAccount/GetAllForExcelExport/", new AccountGetAllForExcelExportParameter()
			{
				OFF_Id = OFF_Id
			}, null);
		}




	}
}
