/*
 * Declares RuralDistrict maintenance keyed by RDI_Id, plus a zip-code listing that returns
 * RuralDistrictZipCode models.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy {

	public interface IRuralDistrict {
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();

		RuralDistrict GetNew(int OFF_Id);
		List<RuralDistrict> SetDefault(int OFF_Id, int RDI_Id);
		bool SetActive(int OFF_Id, int RDI_Id, bool RDI_Active);
		bool ChangeOrder(int OFF_Id, int RDI_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		bool CheckDelete(int OFF_Id, int RDI_Id);
		bool Delete(int OFF_Id, int RDI_Id);

		List<RuralDistrict> Search(int OFF_Id, bool activeOnly);
		RuralDistrict GetSingle(int OFF_Id, int RDI_Id);
		/// <summary>
		/// Unlike the zone interfaces, this listing takes SEL_Id alongside the RDI_Id; KeyWord and
		/// SearchMode remain unconstrained strings.
		/// </summary>
		List<RuralDistrictZipCode> GetAllZipCodes(int OFF_Id, int RDI_Id, int SEL_Id,
			int COU_Id, string KeyWord, string SearchMode);
		void Save(RuralDistrict mod);
	}
}
