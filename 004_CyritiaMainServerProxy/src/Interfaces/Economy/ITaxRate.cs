/*
 * Declares TaxRate maintenance keyed by TAX_Id, mixing a DataSet-returning GetAllOld with the
 * model-based Search, plus calls that move from an old TAX_Id to a new one from a DateTime
 * DateFrom.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy {

	public interface ITaxRate {
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();

		DataSet GetAllOld(int OFF_Id, bool ActiveOnly);
		bool ChangeOrder(int OFF_Id, int TAX_Id, bool Up);
		/// <summary>
		/// ChangeTaxRate and ChangeTaxRatePricesOld take identical arguments; the first returns a
		/// bool, the second a list of Model.Order.Delivery records.
		/// </summary>
		bool ChangeTaxRate(int OFF_Id, int OldTAX_Id, int NewTAX_ID, DateTime DateFrom);
		List<Model.Order.Delivery> ChangeTaxRatePricesOld(int OFF_Id, int OldTAX_Id, int NewTAX_ID, DateTime DateFrom);

		TaxRate GetNew(int OFF_Id);
		List<TaxRate> SetDefault(int OFF_Id, int TAX_Id);
		bool SetActive(int OFF_Id, int TAX_Id, bool TAX_Active);
		bool CheckDelete(int OFF_Id, int TAX_Id);
		bool Delete(int OFF_Id, int TAX_Id);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);

		List<TaxRate> Search(int OFF_Id, bool activeOnly);
		TaxRate GetSingle(int OFF_Id, int TAX_Id);
		void Save(TaxRate mod);
	}
}
