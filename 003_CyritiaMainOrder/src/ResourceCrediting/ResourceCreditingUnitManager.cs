/*
 * Keeps a shipment's resource crediting units in line with crediting candidate data looked up by
 * office id and `DEL_PST_Id`. `UpdateResourceCreditingUnits` stores the manual input first, then
 * reads the candidate dataset. Row 0 of table 0 decides the path: leave units untouched, keep one
 * base unit for status 0 with credit part 1, or build one unit per row of table 1. Base units are
 * handled by mark and sweep. `MarkAllForDeletion` flags them, `CreateCreditUnit` reuses and
 * unflags or creates units, and `DeleteAllUnitsMarkedForDeletion` removes unsaved ones and
 * deactivates saved ones. `DataChanged` reports whether the last update created or removed units.
 */
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.ResourceCrediting.CreditingCorrectionHelper;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System;
using System.Collections.Concurrent;
using System.Data;
using ResourceCreditingUnit = Cyritia.Main.Order.Data.ResourceCreditingUnit;
using Shipment = Cyritia.Main.Order.Data.Shipment;

namespace Cyritia.Main.Order.ResourceCrediting
{
	public class ResourceCreditingUnitManager
	{
		/// <summary>
		/// Static, so every manager instance and thread shares it. Once a key is stored, later
		/// lookups reuse that dataset instead of querying the data source again.
		/// </summary>
		private static readonly ConcurrentDictionary<string, DataSet> _resourceCreditingCandidates = new ConcurrentDictionary<string, DataSet>();

		protected readonly IResourceCreditingUnitFactory _resourceCreditingUnitFactory;
		protected readonly IOrderDataStructure _orderDataStructureDataSource;

		/// <summary>
		/// Reset at the start of each `UpdateResourceCreditingUnits` call. Set when a unit is
		/// created, deleted or deactivated.
		/// </summary>
		private bool _dataChanged;
		public bool DataChanged { get { return _dataChanged; } }

		public ResourceCreditingUnitManager(IResourceCreditingUnitFactory resourceCreditingUnitFactory,
											IOrderDataStructure orderDataStructureDataSource)
		{
			_resourceCreditingUnitFactory = resourceCreditingUnitFactory;
			_orderDataStructureDataSource = orderDataStructureDataSource;
		}

		/// <summary>
		/// Walks backwards so that `Delete(i)` does not shift indices still to be visited. Units
		/// with `RCU_Id` 0 are dropped outright; other units are only set inactive.
		/// </summary>
		private static void DeleteAllUnits(Shipment shi)
		{
			ResourceCreditingUnit r;
			for (int i = shi.ResourceCreditingUnits.Count - 1; i >= 0; i--)
			{
				r = shi.ResourceCreditingUnits[i];
				if (r.RCU_Id == 0)
				{
					shi.ResourceCreditingUnits.Delete(i);
				} else
				{
					r.RCU_Active = false;
				}
			}
		}

		/// <summary>
		/// Returns true for any marked unit, including one that is already inactive and so gets no
		/// change here.
		/// </summary>
		private static bool DeleteAllUnitsMarkedForDeletion(Shipment shi)
		{
			var dataChanged = false;
			ResourceCreditingUnit r;
			for (int i = shi.ResourceCreditingUnits.Count - 1; i >= 0; i--)
			{
				r = shi.ResourceCreditingUnits[i];
				if (r.MarkedForDeletion)
				{
					if (r.RCU_Id == 0)
					{
						shi.ResourceCreditingUnits.Delete(i);
					} else if (r.RCU_Active)
					{
						r.RCU_Active = false;
					}
					dataChanged = true;
				}
			}
			return dataChanged;
		}

		private static void MarkAllForDeletion(Shipment shi)
		{
			// Only units with `RCU_RCT_Id` 1 are flagged, so units of other types survive the
			// later sweep.
			foreach (ResourceCreditingUnit rcu in shi.ResourceCreditingUnits)
				if (rcu.RCU_RCT_Id == 1)	// Base creditig units only
					rcu.MarkedForDeletion = true;
		}

		private DataSet GetResourceCreditingCandidates(int OFF_Id, int PST_Id)
		{
			var key = Util.GetKeyFromId(OFF_Id, PST_Id);

			// On a miss, two threads can both query the data source; the last write to the key
			// wins.
			if (!_resourceCreditingCandidates.TryGetValue(key, out DataSet data))
			{
				data = _orderDataStructureDataSource.GetResourceCreditingCandidates(OFF_Id, PST_Id);
				_resourceCreditingCandidates[key] = data;
			}

			return data;
		}

		private void CreateCreditUnit(Shipment shi, int STS_Id, decimal DSI_ProvisionPart)
		{
			ManualInputCache.Resource man = null;
			ResourceCreditingUnit rcu;
			// Reuses the unit already present for this status, which is what keeps saved units
			// across repeated updates.
			rcu = shi.ResourceCreditingUnits.GetForStatus(STS_Id);
			if (rcu == null)
			{
				rcu = _resourceCreditingUnitFactory.Create(shi.Delivery);
				rcu.OFF_Id = shi.OFF_Id;
				rcu.RCU_STS_Id = STS_Id;
				// When DEL_NotToBeCredited is set then also StatusSharings are ignored
				rcu.RCU_RCS_Id = (shi.Delivery.DEL_NotToBeCredited ? (int)RCS_ResourceCreditingStatus.DoNotCredit : (int)RCS_ResourceCreditingStatus.ToBeCredited);
				// New units are base units, so a later `MarkAllForDeletion` includes them.
				rcu.RCU_RCT_Id = 1;
				shi.ResourceCreditingUnits.Add(rcu, supressNotification: false);
				_dataChanged = true;
			}
			else
			{
				if (!rcu.RCU_Active)
				{
					rcu.RCU_Active = true;
				}
				// Clearing the mark keeps the unit out of the sweep that follows.
				rcu.MarkedForDeletion = false;
			}
			// Suppresses change events while the fields below are set, then raises a single change
			// at the end.
			rcu.PreventDataChangedEvents = true;
			rcu.RCU_CreditPart = DSI_ProvisionPart;
			if (shi.Delivery != null)
			{
				// Reads the manual values saved by `StoreStatusSharingAndResources` at the start
				// of the update, so manual edits override the candidate credit part and the
				// shipment's resource.
				man = shi.Delivery.ManualInputCache.GetStatusSharingAndResource(shi, STS_Id);
			}
			if ((man != null) && (man.ManualEditCreditPart))
			{
				rcu.RCU_ManualEditCreditPart = true;
				rcu.RCU_CreditPart = man.CreditPart;
			}
			else
			{
				rcu.RCU_ManualEditCreditPart = false;
			}
			if ((man != null) && (man.ManualEditResource))
			{
				rcu.RCU_ManualEditResource = true;
				// An employee takes precedence over `SCO_Id`. If both are 0, the manual flag is
				// set but the resource fields keep their previous values.
				if (man.EMP_Id != 0)
				{
					rcu.RCU_OFF_Id_Resource = man.OFF_Id;
					rcu.RCU_EMP_Id = man.EMP_Id;
					rcu.RCU_WSE_Id = man.WSE_Id;
				}
				else if (man.SCO_Id != 0)
				{
					rcu.RCU_OFF_Id_Resource = man.OFF_Id;
					rcu.RCU_SCO_Id = man.SCO_Id;
				}
			}
			else
			{
				rcu.RCU_ManualEditResource = false;
				rcu.SetResource(shi.SHI_OFF_Id_Resource, shi.SHI_EMP_Id, shi.SHI_VHC_Id, shi.SHI_SCO_Id, shi.SHI_WSE_Id);
			}
			rcu.PreventDataChangedEvents = false;
			rcu.DataChanged = true;
		}

		public bool UpdateResourceCreditingUnits(Shipment shi)
		{
			_dataChanged = false;

			// Returns before storing manual input, so no manual cache update happens for a zero
			// `DEL_PST_Id`.
			if (shi.Delivery.DEL_PST_Id == 0)
			{
				return false;
			}

			var rct = GetResourceCreditingCandidates(shi.Delivery.OFF_Id, shi.Delivery.DEL_PST_Id);

			// Runs before the empty check, so manual input is stored even when there are no
			// candidates.
			shi.Delivery.ManualInputCache.StoreStatusSharingAndResources(shi);

			if (Util.DataSetEmpty(rct))
			{
				return false;
			}

			// Every path past the empty check returns true. False means only a zero `DEL_PST_Id`
			// or empty candidate data.
			if (rct.Tables[0].Rows[0]["DLC_Id"] == DBNull.Value)
			{
				return true;
			}

			// Example: shipment `DLC_Id` 5 and candidate `DLC_Id` 5 means the units are left
			// exactly as they are.
			if (shi.DLC_Id == (int)rct.Tables[0].Rows[0]["DLC_Id"])
			{
				return true;
			}

			// Example: base units for status 0 and 3 exist. Both get marked, status 0 is unmarked
			// with credit part 1, and status 3 is removed if unsaved or deactivated if saved.
			if ((bool)rct.Tables[0].Rows[0]["DLC_UseSplitCrediting"] == false)
			{
				//Mark all for deletion
				MarkAllForDeletion(shi);

				//Create base credit unit if not exists, unmark if exits
				CreateCreditUnit(shi, 0, decimal.One);

				if (DeleteAllUnitsMarkedForDeletion(shi))
				{
					_dataChanged = true;
				}
				return true;
			}

			// Split crediting with no status rows. Every unit of every type is removed or
			// deactivated, and `DataChanged` is set if any unit existed.
			if (rct.Tables[1].Rows.Count == 0)
			{
				if (shi.ResourceCreditingUnits.Count > 0)
				{
					_dataChanged = true;
				}
				DeleteAllUnits(shi);
				return true;
			}

			//Mark all for deletion
			MarkAllForDeletion(shi);

			// Check if new credit units have to be created
			int stsId;
			// Example: rows (status 2, part 0.6) and (status 4, part 0.4) leave exactly two active
			// base units, for status 2 and status 4.
			foreach (DataRow r in rct.Tables[1].Rows)
			{
				stsId = (int)r["DSI_STS_Id"];
				CreateCreditUnit(shi, stsId, (decimal)r["DSI_ProvisionPart"]);
			}

			// delete all marked for deletion
			if (DeleteAllUnitsMarkedForDeletion(shi))
			{
				_dataChanged = true;
			}
			return true;
		}
	}


	/// <summary>
	/// Each `Create` call returns a new manager with its own `DataChanged`, while the candidate
	/// cache stays shared.
	/// </summary>
	public class ResourceCreditingUnitManagerFactory : IResourceCreditingUnitManagerFactory
	{
		private readonly Lazy<IResourceCreditingUnitFactory> _resourceCreditingUnitFactory;
		private readonly IOrderDataStructure _orderDataStructureDataSource;

		public ResourceCreditingUnitManagerFactory(Lazy<IResourceCreditingUnitFactory> resourceCreditingUnitFactory,
												   IOrderDataStructure orderDataStructureDataSource)
		{
			_resourceCreditingUnitFactory = resourceCreditingUnitFactory;
			_orderDataStructureDataSource = orderDataStructureDataSource;
		}

		public ResourceCreditingUnitManager Create()
		{
			return new ResourceCreditingUnitManager(_resourceCreditingUnitFactory.Value, _orderDataStructureDataSource);
		}
	}
}
