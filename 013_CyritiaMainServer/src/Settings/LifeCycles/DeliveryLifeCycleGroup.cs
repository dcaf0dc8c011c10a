/*
 * Manages delivery lifecycles per OFF_Id through stored procedures: listing, ordering, activation,
 * default selection, delete checks and saving. GetSingle assembles a lifecycle with its statuses
 * and each status's valid-next transitions from three result tables. Save writes that tree
 * top-down: the lifecycle first, then each status, then each status's transitions. It then reloads
 * the result through GetSingle. Search and SetDefault share FillModelList, which loads only the
 * first table's rows as search results.
 */
using System;
using System.Collections.Generic;

using System.Data;

using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings.LifeCycles;
using Cyritia.Main.Model.Settings.LifeCycle;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Settings.LifeCycles
{
	public class DeliveryLifeCycleGroup : IEditorDataAccess, IDeliveryLifeCycleGroup, IDatabaseAccesssProperty
	{
		private readonly IDatabaseAccess _databaseAccess;
		public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }
		
		public DeliveryLifeCycleGroup(IDatabaseAccess databaseAccess)
		{
			_databaseAccess = databaseAccess;
		}

		#region IDeliveryLifeCycle Members

		[MethodAccess(AOB_AccessObject.DELIVERYLIFECYCLE, ACL_AccessLevel.Read)]
		public DeliveryLifeCycle GetNew(Int32 OFF_Id)
		{
			return new DeliveryLifeCycle { OFF_Id = OFF_Id };
		}

		[MethodAccess(AOB_AccessObject.DELIVERYLIFECYCLE, ACL_AccessLevel.Write)]
		public List<DeliveryLifeCycle> SetDefault(Int32 OFF_Id, Int32 DLC_Id)
		{
			// The procedure's result set is read and returned as the refreshed lifecycles.
			var ds = _databaseAccess.ExecuteDataSet("k2_dlc_set_default", "OFF_Id", OFF_Id, "DLC_Id", DLC_Id);   
			return FillModelList(ds);
		}

		[MethodAccess(AOB_AccessObject.DELIVERYLIFECYCLE, ACL_AccessLevel.Write)]
		public bool SetActive(Int32 OFF_Id, Int32 DLC_Id, bool DLC_Active)
		{
			return _databaseAccess.ExecuteNonQuery("k2_dlc_set_active", "OFF_Id", OFF_Id, "DLC_Id", DLC_Id, "DLC_Active", DLC_Active);
		}

		[MethodAccess(AOB_AccessObject.DELIVERYLIFECYCLE, ACL_AccessLevel.Write)]
		public bool ChangeOrder(int OFF_Id, int SWK_Id, bool Up)
		{
			// The id is the lifecycle's DLC_Id; the parameter keeps the name the interface gives it.
			return _databaseAccess.ExecuteNonQuery("k2_dlc_change_order", "OFF_Id", OFF_Id, "DLC_Id", SWK_Id, "Up", Up);
		}

		[MethodAccess(AOB_AccessObject.DELIVERYLIFECYCLE, ACL_AccessLevel.Write)]
		public bool ChangeOrderAlpha(int OFF_Id, bool falling)
		{
			return false;
		}

		[MethodAccess(AOB_AccessObject.DELIVERYLIFECYCLE, ACL_AccessLevel.Delete)]
		public bool CheckDelete(Int32 OFF_Id, Int32 DLC_Id)
		{
			// Returns true only when the procedure's result, read through Util.CheckForNullBool,
			// is false, so a true from the procedure blocks the delete.
			return !Util.CheckForNullBool(_databaseAccess.ExecuteScalar("k2_dlc_check_delete", "OFF_Id", OFF_Id, "DLC_Id", DLC_Id));
		}

		[MethodAccess(AOB_AccessObject.DELIVERYLIFECYCLE, ACL_AccessLevel.Delete)]
		public bool Delete(Int32 OFF_Id, int DLC_Id)
		{
			return _databaseAccess.ExecuteNonQuery("k2_dlc_delete", "OFF_Id", OFF_Id, "DLC_Id", DLC_Id);
		}

		[MethodAccess(AOB_AccessObject.DELIVERYLIFECYCLE, ACL_AccessLevel.Read)]
		public List<DeliveryLifeCycle> Search(Int32 OFF_Id, bool activeOnly)
		{
            var ds = _databaseAccess.ExecuteDataSet("k2_dlc2_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);

			return FillModelList(ds);
		}

		private static List<DeliveryLifeCycle> FillModelList(DataSet ds)
		{
			var list = new List<DeliveryLifeCycle>();

			// Rows are loaded with LoadAsSearchResult rather than the Load used by GetSingle, so
			// list models are filled differently from a single fetched lifecycle.
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				var mod = new DeliveryLifeCycle();
				mod.LoadAsSearchResult(row);
				list.Add(mod);
			}
			return list;
		}

		[MethodAccess(AOB_AccessObject.DELIVERYLIFECYCLE, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.DELIVERYLIFECYCLE, ACL_AccessLevel.Write)]
		public DeliveryLifeCycle GetSingle(Int32 OFF_Id, Int32 DLC_Id)
		{
            var ds = _databaseAccess.ExecuteDataSet("k2_dlc2_get_single", "OFF_Id", OFF_Id, "DLC_Id", DLC_Id);
			var mod = new DeliveryLifeCycle();

            // Id 0 gives an empty model carrying only OFF_Id. The query still runs, but its tables
            // are ignored.
            if (DLC_Id == 0)
            {
				mod.OFF_Id = OFF_Id;
            }
            else
            {
				mod.Load(ds.Tables[0].Rows[0]);

				// Statuses are indexed by DSI_Id so that the transition rows in the third table
				// can be attached to their parent. A duplicate DSI_Id in table 1 makes Add throw.
				var dic = new Dictionary<int, DeliveryStatusInformation>();

				foreach (DataRow r in ds.Tables[1].Rows)
				{
					var dsi = new DeliveryStatusInformation(r);
					dic.Add(dsi.DSI_Id, dsi);
					mod.Statuses.Add(dsi);
				}

				foreach (DataRow r in ds.Tables[2].Rows)
				{
					var dvn = new DeliveryValidNext(r);
					// Table 2 must be read after table 1 has filled the index. A transition whose
					// DVN_DSI_Id has no status in table 1 makes the indexer throw
					// KeyNotFoundException.
					dic[dvn.DVN_DSI_Id].ValidNext.Add(dvn);
				}
            }

			return mod;
		}

		[ReferenceIdValue]
		[MethodAccess(AOB_AccessObject.DELIVERYLIFECYCLE, ACL_AccessLevel.Write)]
		public DeliveryLifeCycle Save(DeliveryLifeCycle mod)
		{

			// The lifecycle row is saved first because its returned DLC_Id is the DSI_DLC_Id that
			// every saved status is linked to. For a new lifecycle, that id does not exist until
			// this call returns.
			mod.DLC_Id = (int)_databaseAccess.ExecuteScalar("k2_dlc2_save", 
				"OFF_Id", mod.OFF_Id, 
				"DLC_Id", mod.DLC_Id, 
				"DLC_STS_Id_Start", mod.DLC_STS_Id_Start, 
				"DLC_STS_Id_End", mod.DLC_STS_Id_End, 
				"DLC_STS_Id_AutoDispatchRoute", mod.DLC_STS_Id_AutoDispatchRoute, 
				"DLC_STS_Id_AutoDispatchRouteDriver", mod.DLC_STS_Id_AutoDispatchRouteDriver, 
				"DLC_STS_Id_AutoDispatchRouteSubcontractor", mod.DLC_STS_Id_AutoDispatchRouteSubcontractor, 
				"DLC_STS_Id_AutoDispatchDriver", mod.DLC_STS_Id_AutoDispatchDriver, 
				"DLC_STS_Id_AutoDispatchSubcontractor", mod.DLC_STS_Id_AutoDispatchSubcontractor,
				"DLC_Name", mod.DLC_Name, 
				"DLC_Descr", mod.DLC_Descr, 
				"DLC_UseSplitCrediting", mod.DLC_UseSplitCrediting, 
				"DLC_CascadePickup", mod.DLC_CascadePickup, 
				"DLC_CascadeDelivery", mod.DLC_CascadeDelivery, 
				"DLC_AssignNextOnPickup", mod.DLC_AssignNextOnPickup, 
				"DLC_UncheckReadyForInvoicingWhenAssigningSubcontractor", mod.DLC_UncheckReadyForInvoicingWhenAssigningSubcontractor);

			foreach (var item in mod.Statuses)
			{
				var delete = false;

				switch (item.SaveAction)
				{
					case ModelBase.SaveActions.Save:
						item.DSI_Id = (int)_databaseAccess.ExecuteScalar("k2_dlc_save_status",
							"OFF_Id", mod.OFF_Id,
							"DSI_Id", item.DSI_Id,
							"DSI_DLC_Id", mod.DLC_Id,
							"DSI_STS_Id", item.DSI_STS_Id,
							"DSI_STS_Id_Next", item.DSI_STS_Id_Next,
							"DSI_STS_Id_DriverNext", item.DSI_STS_Id_DriverNext,
							"DSI_STS_Id_SubcontractorNext", item.DSI_STS_Id_SubcontractorNext,
							"DSI_STS_Id_RouteNext", item.DSI_STS_Id_RouteNext,
							"DSI_AffectsVehicleLoad", item.DSI_AffectsVehicleLoad,
							"DSI_RequiresResource", item.DSI_RequiresResource,
							"DSI_NotifyDriver", item.DSI_NotifyDriver,
							"DSI_DriverConfirmation", item.DSI_DriverConfirmation,	
							"DSI_ClearDriver", item.DSI_ClearDriver,
							"DSI_ClearRoute", item.DSI_ClearRoute,
							"DSI_CreateCopy", item.DSI_CreateCopy,
							"DSI_ShowOnInternet", item.DSI_ShowOnInternet,
							"DSI_ShowInHistory", item.DSI_ShowInHistory,
							"DSI_Assignment", item.DSI_Assignment,
							"DSI_PickupStarted", item.DSI_PickupStarted,
							"DSI_Pickup", item.DSI_Pickup,
							"DSI_DeliveryStarted", item.DSI_DeliveryStarted,
							"DSI_Delivery", item.DSI_Delivery,
							"DSI_Arrived", item.DSI_Arrived,
							"DSI_Accepted", item.DSI_Accepted,
							"DSI_Rejected", item.DSI_Rejected,
							"DSI_Pod", item.DSI_Pod,
							"DSI_MobileUserOption", item.DSI_MobileUserOption,
							"DSI_Message", item.DSI_Message,
							"DSI_Changes", item.DSI_Changes,
							"DSI_ProvisionPart", Util.PercentToFactorAbsolute(item.DSI_ProvisionPart),
							"DSI_CreditFirstTouch", item.DSI_CreditFirstTouch);
						// Resetting to Nothing means the passed-in model no longer marks this
						// status as pending once it has been written.
						item.SaveAction = ModelBase.SaveActions.Nothing;
						break;
					case ModelBase.SaveActions.Delete:
						_databaseAccess.ExecuteNonQuery("k2_dsi_delete", "OFF_Id", item.OFF_Id, "DSI_Id", item.DSI_Id);
						// Zeroing the id together with the delete flag keeps the transition loop
						// below from running for a removed status.
						item.DSI_Id = 0;
						delete = true;
						break;
				}

				// Transitions are written for any status that still has a positive id, including
				// ones whose own SaveAction was Nothing. A new status left at Nothing has id 0, so
				// its transitions are skipped, and children of a deleted status are not touched
				// here.
				if (!delete && item.DSI_Id > 0)
				{
					foreach (var item2 in item.ValidNext)
					{
						switch (item2.SaveAction)
						{
							case ModelBase.SaveActions.Save:
								// The parent link comes from item.DSI_Id, so transitions of a
								// status created moments earlier in this loop point at its new id.
								item2.DVN_Id = (int)_databaseAccess.ExecuteScalar("k2_dvn_save",
									"OFF_Id", mod.OFF_Id,
									"DVN_Id", item2.DVN_Id,
									"DVN_DSI_Id", item.DSI_Id,
									"DVN_STS_Id", item2.DVN_STS_Id,
									"DVN_Locked", item2.DVN_Locked,
									"DVN_AllowsDriver", item2.DVN_AllowsDriver,
									"DVN_AllowsSubcontractor", item2.DVN_AllowsSubcontractor,
									"DVN_AllowsRoute", item2.DVN_AllowsRoute,
									"DVN_RequiresResource", item2.DVN_RequiresResource,
									"DVN_RequiresRoute", item2.DVN_RequiresRoute,
									"DVN_RequiresPod", item2.DVN_RequiresPod)
							 ;
								item2.SaveAction = ModelBase.SaveActions.Nothing;
								break;
							case ModelBase.SaveActions.Delete:
								_databaseAccess.ExecuteNonQuery("k2_dvn_delete", "OFF_Id", item2.OFF_Id, "DVN_Id", item2.DVN_Id);
								item2.DVN_Id = 0;
								break;
						}
					}
				}
			}

			// Reloading returns the lifecycle as stored, with deleted statuses and transitions
			// gone and new ids filled, instead of the edited instance.
			return GetSingle(mod.OFF_Id, mod.DLC_Id);
		}
		#endregion
	}
}
