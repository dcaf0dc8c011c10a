/*
 * Declares the contract for Report records keyed by OFF_Id and REP_Id. It covers transaction
 * control, reads that return an untyped DataSet, and typed calls to create, set a default,
 * activate, delete, reorder, search, fetch and save. The interface itself fixes no order of calls.
 */
using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Reports
{
	public interface IReport
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		/// <summary>
		/// ShowInactive widens the read to inactive records. The result is a DataSet, whereas
		/// Search returns a typed List of Report.
		/// </summary>
		DataSet GetAll(int OFF_Id, bool ShowInactive);
		DataSet GetOfficeImages(int OFF_Id);
		DataSet GetAllSingleOld(int OFF_Id, int REP_Id);
		DataSet GetDataOld(int OFF_Id, int REP_Id);
		bool SaveData(int OFF_Id, int REP_Id, string REP_Subject, string REP_Data, bool saveOldVersion, int user_id);
		Report GetNew(int OFF_Id);
		System.Collections.Generic.List<Report> SetDefault(int OFF_Id, int REP_Id);
		bool SetActive(int OFF_Id, int REP_Id, bool REP_Active);
		bool CheckDelete(int OFF_Id, int REP_Id);
		bool Delete(int OFF_Id, int REP_Id);
		bool ChangeOrder(int OFF_Id, int REP_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		System.Collections.Generic.List<Report> Search(int OFF_Id, bool activeOnly);
		Report GetSingle(int OFF_Id, int REP_Id);
		void Save(Report mod);
	}
}
