/*
 * Declares PriceZone operations with the same shape as IGeoZone, using PZO_Id and PZC_Id in place
 * of GZO_Id and GZC_Id, including a zip-code listing that returns PriceZoneZipCode models.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy {

	public interface IPriceZone {
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();

		PriceZone GetNew(int OFF_Id);
		List<PriceZone> SetDefault(int OFF_Id, int PZO_Id);
		bool SetActive(int OFF_Id, int PZO_Id, bool PZO_Active);
		bool ChangeOrder(int OFF_Id, int PZO_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		bool CheckDelete(int OFF_Id, int PZO_Id);
		bool Delete(int OFF_Id, int PZO_Id);

		List<PriceZone> Search(int OFF_Id, int PZC_Id, bool activeOnly);
		PriceZone GetSingle(int OFF_Id, int PZO_Id);
		/// <summary>
		/// KeyWord and SearchMode are unconstrained strings; PZO_PZC_Id is passed separately from
		/// PZO_Id.
		/// </summary>
		List<PriceZoneZipCode> GetAllZipCodes(int OFF_Id, int PZO_Id, int PZO_PZC_Id, int COU_Id,
			string KeyWord, string SearchMode);
		void Save(PriceZone mod);
	}
}
