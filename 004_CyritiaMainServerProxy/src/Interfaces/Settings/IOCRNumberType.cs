/*
 * Declares the OCRNumberType settings contract keyed by OFF_Id and OCR_Id. It covers transaction
 * control, GetNew, Search, activation, GetSingle, Save, CheckDelete and Delete, and manual and
 * alphabetical reordering.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface IOCRNumberType
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		OCRNumberType GetNew(int OFF_Id);
		System.Collections.Generic.List<OCRNumberType> Search(int OFF_Id, bool activeOnly);
		bool SetActive(int OFF_Id, int OCR_Id, bool isActive);
		OCRNumberType GetSingle(int OFF_Id, int OCR_Id);
		void Save(OCRNumberType mod);
		bool CheckDelete(int OFF_Id, int OCR_Id);
		bool Delete(int OFF_Id, int OCR_Id);
		bool ChangeOrder(int OFF_Id, int OCR_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
	}
}
