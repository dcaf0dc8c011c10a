/*
 * Declares PriceVehicleType maintenance keyed by OFF_Id and PVT_Id: transaction control, create,
 * set default, activate, reorder, delete checks and deletes, search, fetch and save.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy {

	public interface IPriceVehicleType {
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();

		PriceVehicleType GetNew(int OFF_Id);
		List<PriceVehicleType> SetDefault(int OFF_Id, int PVT_Id);
		bool SetActive(int OFF_Id, int PVT_Id, bool PVT_Active);
		bool ChangeOrder(int OFF_Id, int PVT_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		bool CheckDelete(int OFF_Id, int PVT_Id);
		bool Delete(int OFF_Id, int PVT_Id);

		List<PriceVehicleType> Search(int OFF_Id, bool activeOnly);
		PriceVehicleType GetSingle(int OFF_Id, int PVT_Id);
		void Save(PriceVehicleType mod);
	}
}
