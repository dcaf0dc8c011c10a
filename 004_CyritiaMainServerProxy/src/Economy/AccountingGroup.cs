/*
 * Proxy for accounting groups and their price accounting accounts: each call puts its arguments in
 * a parameter object and sends it with a route under /EconomyAccountingGroup/ through the injected
 * caller. Unlike several sibling proxies, it implements only IAccountingGroup.
 */
namespace Cyritia.Main.ServerProxy.Economy
{
	using Cyritia.Main.Api.Model.Parameters.Economy;
	using Cyritia.Main.Api.Model.Models;
	using Cyritia.Main.Model;
	using Cyritia.Main.Server.Interfaces.Economy;

	public class AccountingGroup : IAccountingGroup
	{

		private readonly ICallerBase _callerBase;

		public AccountingGroup(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

		/// <summary>
		/// The int from RestCall is returned unchanged; the proxy does not inspect it.
		/// </summary>
		public int Save(int OFF_Id, int PAG_Id, string PAG_Name, string PAG_Descr, bool PAG_Automatic)
		{
			return _callerBase.RestCall<int>($"/EconomyAccountingGroup/Save/", new AccountingGroupSaveParameter()
			{
				OFF_Id = OFF_Id,
				PAG_Id = PAG_Id,
				PAG_Name = PAG_Name,
				PAG_Descr = PAG_Descr,
				PAG_Automatic = PAG_Automatic
			}, null);
		}

		public int SavePriceAccountingAccount(int OFF_Id, int PAA_Id, int PAA_PAG_Id, int PAA_TAX_Id, int PAA_ACC_Id)
		{
			return _callerBase.RestCall<int>($"/EconomyAccountingGroup/SavePriceAccountingAccount/", new AccountingGroupSavePriceAccountingAccountParameter()
			{
				OFF_Id = OFF_Id,
				PAA_Id = PAA_Id,
				PAA_PAG_Id = PAA_PAG_Id,
				PAA_TAX_Id = PAA_TAX_Id,
				PAA_ACC_Id = PAA_ACC_Id
			}, null);
		}

		/// <summary>
		/// The record is addressed only by OFF_Id and PAA_Id.
		/// </summary>
		public bool DeletePriceAccountingAccount(int OFF_Id, int PAA_Id)
		{
			return _callerBase.RestCall<bool>($"/EconomyAccountingGroup/DeletePriceAccountingAccount/", new AccountingGroupDeletePriceAccountingAccountParameter()
			{
				OFF_Id = OFF_Id,
				PAA_Id = PAA_Id
			}, null);
		}

		/// <summary>
		/// Takes a whole PriceAccountingGroup under the name pag, whereas Save sends a group's
		/// fields one at a time.
		/// </summary>
		public int SavePriceAccountingGroup(Cyritia.Main.Model.PriceAccountingGroup pag)
		{
			return _callerBase.RestCall<int>($"/EconomyAccountingGroup/SavePriceAccountingGroup/", new AccountingGroupSavePriceAccountingGroupParameter()
			{
				pag = pag
			}, null);
		}




	}
}
