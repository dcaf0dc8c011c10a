/*
 * Declares the NotificationType settings contract keyed by OFF_Id and NOT_Id. It covers
 * transaction control, GetNew, a SetDefault that returns a List of NotificationType, activation,
 * CheckDelete and Delete, manual and alphabetical reordering, Search, GetSingle and Save.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface INotificationType
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		NotificationType GetNew(int OFF_Id);
		System.Collections.Generic.List<NotificationType> SetDefault(int OFF_Id, int NOT_Id);
		bool SetActive(int OFF_Id, int NOT_Id, bool NOT_Active);
		bool CheckDelete(int OFF_Id, int NOT_Id);
		bool Delete(int OFF_Id, int NOT_Id);
		bool ChangeOrder(int OFF_Id, int NOT_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		System.Collections.Generic.List<NotificationType> Search(int OFF_Id, bool activeOnly);
		NotificationType GetSingle(int OFF_Id, int NOT_Id);
		void Save(NotificationType mod);
	}
}
