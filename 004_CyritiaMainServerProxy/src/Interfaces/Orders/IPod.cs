/*
 * Declares transaction calls and one Search filtering by office, mode, resource ids, text, dates
 * and shipment ids.
 */
using System;
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Orders {
	public interface IPod {
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		DataSet Search(int OFF_Id, string Mode, int EMP_Id, int VHC_Id, int SCO_Id, int SUP_Id, string SearchString, DateTime DateFrom, DateTime DateTo, int TimeLeft, string ShipmentIds);
	}
}
