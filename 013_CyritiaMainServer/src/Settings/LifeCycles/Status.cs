/*
 * Stores and reads lifecycle statuses through stored procedures keyed by OFF_Id and STS_Id. Each
 * public method makes a single procedure call. Search and GetSingle turn result rows into Status
 * models, and Save writes the returned id back onto the model it was given. SetActive, SetDefault
 * and Save are checked against STATUSES, GetSingle against both STATUS and STATUSES, and the
 * remaining methods against STATUS.
 */
using System;
using System.Collections.Generic;

using Cyritia.Main.Server.Settings;
using Cyritia.Main.Model.Settings.LifeCycle;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings.LifeCycles;
using System.Security.AccessControl;

namespace Cyritia.Main.Server.Settings.LifeCycles
{
	public class Status : IEditorDataAccess, IStatus, IDatabaseAccesssProperty
	{
		private readonly IDatabaseAccess _databaseAccess;
		public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }
		
		public Status(IDatabaseAccess databaseAccess)
		{
			_databaseAccess = databaseAccess;
		}

		#region IStatus

		[MethodAccess(AOB_AccessObject.STATUS, ACL_AccessLevel.Read)]
		public Model.Settings.LifeCycle.Status GetNew(Int32 OFF_Id)
		{
			return new Model.Settings.LifeCycle.Status { OFF_Id = OFF_Id };
		}

		[MethodAccess(AOB_AccessObject.STATUS, ACL_AccessLevel.Write)]
		public bool ChangeOrderAlpha(int OFF_Id, bool falling)
		{
			// not in use
			return false;
		}

		[MethodAccess(AOB_AccessObject.STATUS, ACL_AccessLevel.Write)]
		public bool ChangeOrder(int OFF_Id, int STS_Id, bool up)
		{
			return _databaseAccess.ExecuteNonQuery("k2_sts_change_order", "OFF_Id", OFF_Id, "STS_Id", STS_Id, "up", up);
		}

		[MethodAccess(AOB_AccessObject.STATUS, ACL_AccessLevel.Delete)]
		public bool CheckDelete(Int32 OFF_Id, Int32 STS_Id)
		{
			// The procedure's scalar is read through CheckForNullInteger, and a value of 0 or less
			// allows the delete. For example, a result of 3 returns false and a result of 0
			// returns true.
			var checkDelete = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_sts_check_delete", "OFF_Id", OFF_Id, "STS_Id", STS_Id));
			return checkDelete <= 0;
		}

		[MethodAccess(AOB_AccessObject.STATUS, ACL_AccessLevel.Delete)]
		public bool Delete(Int32 OFF_Id, int STS_Id)
		{
			return _databaseAccess.ExecuteNonQuery("k2_sts_delete", "OFF_Id", OFF_Id, "STS_Id", STS_Id);
		}

		[MethodAccess(AOB_AccessObject.STATUSES, ACL_AccessLevel.Write)]
		public bool SetActive(Int32 OFF_Id, Int32 STS_Id, bool STS_Active)
		{
			return _databaseAccess.ExecuteNonQuery("k2_sts_set_active", "OFF_Id", OFF_Id, "STS_Id", STS_Id, "STS_Active", STS_Active);
		}

		[MethodAccess(AOB_AccessObject.STATUSES, ACL_AccessLevel.Write)]
		public bool SetDefault(Int32 OFF_Id, Int32 STS_Id)
		{
			// Only the ExecuteNonQuery flag comes back here, unlike the lifecycle SetDefault,
			// which returns a refreshed list.
			return _databaseAccess.ExecuteNonQuery("k2_sts_set_default", "OFF_Id", OFF_Id, "STS_Id", STS_Id);
		}

		[MethodAccess(AOB_AccessObject.STATUS, ACL_AccessLevel.Read)]
		public List<Model.Settings.LifeCycle.Status> Search(Int32 OFF_Id, bool activeOnly)
		{
            var ds = _databaseAccess.ExecuteDataSet("k2_sts2_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);

			return FillModelList(ds);
		}

		private static List<Model.Settings.LifeCycle.Status> FillModelList(DataSet ds)
		{
			var list = new List<Model.Settings.LifeCycle.Status>();

			// Only the first result table is read, and rows go through LoadAsSearchResult rather
			// than the Load used by GetSingle.
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				var mod = new Model.Settings.LifeCycle.Status();
				mod.LoadAsSearchResult(row);
				list.Add(mod);
			}
			return list;
		}


		[MethodAccess(AOB_AccessObject.STATUS, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.STATUSES, ACL_AccessLevel.Read)]
		public Model.Settings.LifeCycle.Status GetSingle(Int32 OFF_Id, Int32 STS_Id)
		{
            var ds = _databaseAccess.ExecuteDataSet("k2_sts_get_single", "OFF_Id", OFF_Id, "STS_Id", STS_Id);
			var mod = new Model.Settings.LifeCycle.Status();

            // Id 0 returns a blank model with only OFF_Id set and ignores the fetched data. A
            // nonzero id with no matching row makes Rows[0] throw.
            if (STS_Id == 0)
            {
				mod.OFF_Id = OFF_Id;
            }
            else
            {
				mod.Load(ds.Tables[0].Rows[0]);
            }

			return mod;
		}

		[ReferenceIdValue]
		[MethodAccess(AOB_AccessObject.STATUSES, ACL_AccessLevel.Write)]
		public void Save(Model.Settings.LifeCycle.Status mod)
		{

			// The procedure's scalar becomes STS_Id, so a new status with id 0 gets its stored id
			// on the same instance. Nothing is returned, and callers read the id from mod.
			mod.STS_Id = (int)_databaseAccess.ExecuteScalar("k2_sts_save",
				"OFF_Id", mod.OFF_Id,
				"STS_Id", mod.STS_Id,
				"STS_Color", mod.STS_Color, 
				"STS_Trashed", mod.STS_Trashed, 
				"STS_Miss", mod.STS_Miss, 
				"STS_SendInvoice", mod.STS_SendInvoice, 
				"STS_PropagateAll", mod.STS_PropagateAll, 
				"STS_PropagateSingle", mod.STS_PropagateSingle, 
				"STS_RemoveInDailyCleanup", mod.STS_RemoveInDailyCleanup, 
				"STS_NotificationAvailInternet", mod.STS_NotificationAvailInternet, 
				"STS_AvailableOnTerminalWeb", mod.STS_AvailableOnTerminalWeb, 
				"STS_AvailableOnSupplierWeb", mod.STS_AvailableOnSupplierWeb, 
				"STS_AvailableOnSubcontractorWeb", mod.STS_AvailableOnSubcontractorWeb, 
				"STS_AvailableOnVehicleWeb", mod.STS_AvailableOnVehicleWeb, 
				"STS_AvailableOnEmployeeWeb", mod.STS_AvailableOnEmployeeWeb, 
				"STS_Name", mod.STS_Name, 
				"STS_InternetName", mod.STS_InternetName, 
				"STS_Descr", mod.STS_Descr
				);

		}

		#endregion
	}
}
