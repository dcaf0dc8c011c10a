/*
 * Declares the ConsignmentType settings contract keyed by OFF_Id and CNT_Id. It covers transaction
 * control, creating, activating, deleting, setting a default, reordering, searching, fetching and
 * saving.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface IConsignmentType
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		ConsignmentType GetNew(int OFF_Id);
		bool SetActive(int OFF_Id, int CNT_Id, bool CNT_Active);
		bool CheckDelete(int OFF_Id, int CNT_Id);
		bool Delete(int OFF_Id, int CNT_Id);
		/// <summary>
		/// This SetDefault returns void, unlike the list-returning SetDefault in several other
		/// settings contracts here.
		/// </summary>
		void SetDefault(int OFF_Id, int CNT_Id);
		bool ChangeOrder(int OFF_Id, int CNT_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		System.Collections.Generic.List<ConsignmentType> Search(int OFF_Id, bool activeOnly);
		ConsignmentType GetSingle(int OFF_Id, int CNT_Id);
		void Save(ConsignmentType mod);
	}
}
