/*
 * Wraps stored procedures for form settings (the FOS calls) and the control rows of a setting (the
 * FUC calls), all scoped by OFF_Id. Save returns the setting id as an int. SaveUserControl takes a
 * setting id as FUC_FOS_Id, along with the control's order and flags. ResetControls and
 * GetDefaultControlsForForm work at form level through FOR_Id rather than per setting.
 */
namespace Cyritia.Main.Server.Settings
{
	using System.Data;
	using Cyritia.Main.Server;
	using Cyritia.Main.Utility;
	using Cyritia.Main.Model;

	public class FormControl(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger)
	{
		public DataSet GetAll(int OFF_Id)
		{
			return ExecuteDataSet("k2_fos_get_all", 
									"OFF_Id", OFF_Id
									);
		}
		/// <summary>
		/// Although this calls a FOS procedure, the key sent is FOR_Id.
		/// </summary>
		public DataSet GetSingle(int OFF_Id, int FOR_Id)
		{
			return ExecuteDataSet("k2_fos_get_single", 
									"OFF_Id", OFF_Id, 
									"FOR_Id", FOR_Id
									);
		}
		public DataSet GetAllControlsForSetting(int OFF_Id, int FOS_Id)
		{
			return ExecuteDataSet("k2_fuc_get_all", 
									"OFF_Id", OFF_Id,
									"FOS_Id", FOS_Id
									);
		}
		public DataSet GetDefaultControlsForForm(int OFF_Id, int FOR_Id)
		{
			return ExecuteDataSet("k2_fuc_get_default",
								"OFF_Id", OFF_Id,
								"FOR_Id", FOR_Id
								);
		}
		/// <summary>
		/// The int returned is the procedure's scalar converted by Util.CheckForNullInteger.
		/// </summary>
		public int Save(int OFF_Id, int FOS_Id, int FOS_FOR_Id, string FOS_Name)
		{
			return Cyritia.Main.Utility.Util.CheckForNullInteger(ExecuteScalar("k2_fos_save", 
																			"OFF_Id", OFF_Id,
																			"FOS_Id", FOS_Id,
																			"FOS_FOR_Id", FOS_FOR_Id,
																			"FOS_Name", FOS_Name
																			));
		}
		/// <summary>
		/// Every field of a control row is sent on each call, so all flags must carry their
		/// intended values even when only one changes. Only the ExecuteNonQuery bool comes back,
		/// not a row id.
		/// </summary>
		public bool SaveUserControl( int OFF_Id,
									 int FUC_Id,
									 int FUC_FOS_Id,
									 int FUC_FOC_Id,
									 int FUC_Order,
									 bool FUC_Mandatory,
									 bool FUC_MajorStop,
									 bool FUC_CasingUpper,
									 bool FUC_Visible,
									 bool FUC_Active
									)
		{
			return ExecuteNonQuery("k2_fuc_save", 
									"OFF_Id", OFF_Id,
									"FUC_Id", FUC_Id, 
									"FUC_FOS_Id", FUC_FOS_Id, 
									"FUC_FOC_Id", FUC_FOC_Id, 
									"FUC_Order", FUC_Order, 
									"FUC_Mandatory", FUC_Mandatory, 
									"FUC_MajorStop", FUC_MajorStop, 
									"FUC_CasingUpper", FUC_CasingUpper, 
									"FUC_Visible", FUC_Visible, 
									"FUC_Active", FUC_Active
									);
		}
		public bool ResetControls(int OFF_Id, int FOR_Id)
		{
			return ExecuteNonQuery("k2_fos_reset_controls", 
									"OFF_Id", OFF_Id,
									"FOR_Id", FOR_Id
								  );
		}
		
	}
}
