/*
 * Declares the FileStorageFileType settings contract keyed by OFF_Id and FFT_Id. It covers
 * transaction control, GetNew, activation, CheckDelete and Delete, manual and alphabetical
 * reordering, Search, GetSingle and Save. It declares no SetDefault.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface IFileStorageFileType
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		FileStorageFileType GetNew(int OFF_Id);
		bool SetActive(int OFF_Id, int FFT_Id, bool FFT_Active);
		bool CheckDelete(int OFF_Id, int FFT_Id);
		bool Delete(int OFF_Id, int FFT_Id);
		bool ChangeOrder(int OFF_Id, int FFT_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		System.Collections.Generic.List<FileStorageFileType> Search(int OFF_Id, bool activeOnly);
		FileStorageFileType GetSingle(int OFF_Id, int FFT_Id);
		void Save(FileStorageFileType mod);
	}
}
