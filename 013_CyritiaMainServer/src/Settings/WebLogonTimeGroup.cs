/*
 * Maps logon time group records and their WebLogonTime child rows between stored procedures and
 * model objects. GetSingle reads the group from the first result table and, for an existing group
 * only, its Times from the second. Save writes the group first, then stamps each time row with the
 * group's id and handles it according to its SaveAction.
 */
namespace Cyritia.Main.Server.Settings
{
	using System.Collections.Generic;
	using System.Data;
	using Cyritia.Main.Server;
	using Cyritia.Main.Utility;
	using Cyritia.Main.Model;
	
	public class WebLogonTimeGroup(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger), IEditorDataAccess
	{
		public Cyritia.Main.Model.WebLogonTimeGroup GetNew(int OFF_Id)
		{
			return new Cyritia.Main.Model.WebLogonTimeGroup{OFF_Id = OFF_Id};
		}
		
		public bool SetActive(int OFF_Id, int wlg_Id, bool wlg_Active)
		{
			// The lower-case wlg_ arguments are sent under upper-case WLG_ parameter names.
			return ExecuteNonQuery("k2_wlg_set_active", "OFF_Id", OFF_Id, "WLG_Id", wlg_Id, "WLG_Active", wlg_Active);
		}
		
		public bool ChangeOrder(int OFF_Id, int WLG_Id, bool Up)
		{
			return false;
		}
		
		public bool ChangeOrderAlpha(int OFF_Id, bool falling)
		{
			return false;
		}
		
		public bool CheckDelete(int OFF_Id, int wlg_Id)
		{
			// The group is deletable only when the converted scalar equals 0.
			return Cyritia.Main.Utility.Util.CheckForNullInteger(ExecuteScalar("k2_wlg_check_delete", "OFF_Id", OFF_Id, "WLG_Id", wlg_Id)) == 0;
		}
		
		public bool Delete(int OFF_Id, int wlg_Id)
		{
			return ExecuteNonQuery("k2_wlg_delete", "OFF_Id", OFF_Id, "WLG_Id", wlg_Id);
		}
		
		public List<Cyritia.Main.Model.WebLogonTimeGroup> Search(int OFF_Id, bool activeOnly)
		{
			DataSet resultSet = ExecuteDataSet("k2_wlg_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);
			return FillModelList(resultSet);
		}
		
		private List<Cyritia.Main.Model.WebLogonTimeGroup> FillModelList(DataSet ds)
		{
			List<Cyritia.Main.Model.WebLogonTimeGroup> retList = new List<Cyritia.Main.Model.WebLogonTimeGroup>();
			
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				var mod = new Cyritia.Main.Model.WebLogonTimeGroup();
				mod.LoadAsSearchResult(row);
				retList.Add(mod);
			}
			
			return retList;
		}
		
		public Cyritia.Main.Model.WebLogonTimeGroup GetSingle(int OFF_Id, int wlg_Id)
		{
			DataSet resultSet = ExecuteDataSet("k2_wlg_get_single", "OFF_Id", OFF_Id, "WLG_Id", wlg_Id);

			var mod = new Cyritia.Main.Model.WebLogonTimeGroup();
			// Tables[1] is read only in the else branch, so for id 0 no time rows are added and
			// the second table is never touched.
			if (wlg_Id == 0)
				mod.OFF_Id = OFF_Id;
			else
			{
				mod.Load(resultSet.Tables[0].Rows[0]);
				
				foreach (DataRow row in resultSet.Tables[1].Rows)
				{
					Cyritia.Main.Model.WebLogonTime newMod = new Cyritia.Main.Model.WebLogonTime();
					newMod.Load(row);
					mod.Times.Add(newMod);
				}
			}

			return mod;
		}
		
		[Cyritia.Main.Utility.ReferenceIdValueAttribute()]
		public void Save(Cyritia.Main.Model.WebLogonTimeGroup mod)
		{
			// WLG_Active is sent with the save, so the active flag is written here as well as by
			// SetActive.
			mod.WLG_Id = (int)ExecuteScalar("k2_wlg_save", "OFF_Id", mod.OFF_Id, "WLG_Id", mod.WLG_Id, "WLG_Name", mod.WLG_Name, "WLG_Active", mod.WLG_Active);
			
			foreach (var wlt in mod.Times)
			{
				// Stamped before the switch so that time rows added to a new group carry the id
				// just returned.
				wlt.WLT_WLG_Id = mod.WLG_Id;
				switch (wlt.SaveAction)
				{
					case ModelBase.SaveActions.Save:
						// The returned id replaces WLT_Id, so a newly saved time row keeps it.
						wlt.WLT_Id = (int)ExecuteScalar("k2_wlt_save", "OFF_Id", wlt.OFF_Id, "WLT_Id", wlt.WLT_Id, "WLT_WLG_Id", wlt.WLT_WLG_Id, "WLT_WDY_Id", wlt.WLT_WDY_Id, "WLT_TimeFrom", wlt.WLT_TimeFrom, "WLT_TimeTo", wlt.WLT_TimeTo);
						break;
					case ModelBase.SaveActions.Delete:
						ExecuteNonQuery("k2_wlt_delete", "OFF_Id", wlt.OFF_Id, "WLT_Id", wlt.WLT_Id);
						// The deleted row stays in Times with WLT_Id reset to 0.
						wlt.WLT_Id = 0;
						break;
					default :
						break;
				}
			}
		}
		
	}
}
