/*
 * Declares transaction control and DataSet reads keyed by FOR_Id or FOS_Id. It also declares a
 * Save that returns an int, SaveUserControl taking order and six per-control flags, and
 * ResetControls for a FOR_Id.
 */
using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface IFormControl
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		DataSet GetAll(int OFF_Id);
		DataSet GetSingle(int OFF_Id, int FOR_Id);
		DataSet GetAllControlsForSetting(int OFF_Id, int FOS_Id);
		DataSet GetDefaultControlsForForm(int OFF_Id, int FOR_Id);
		int Save(int OFF_Id, int FOS_Id, int FOS_FOR_Id, string FOS_Name);
		bool SaveUserControl(int OFF_Id, int FUC_Id, int FUC_FOS_Id, int FUC_FOC_Id, int FUC_Order, bool FUC_Mandatory, bool FUC_MajorStop, bool FUC_CasingUpper, bool FUC_Visible, bool FUC_Active);
		bool ResetControls(int OFF_Id, int FOR_Id);
	}
}
