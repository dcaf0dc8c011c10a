/*
 * Serves resource crediting and pricing. It prepares a pricing queue, hands out batches of
 * crediting units with their orders to pricing agents, and lists orders whose lookup prices need a
 * refresh. Both unit-fetching methods parse their result through LoadResourceCreditingData. That
 * method picks credit unit keys and a remaining-unit count out of rows tagged in a Data column,
 * then loads deliveries from the same set.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Orders;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Model.Specialized;

namespace Cyritia.Main.Server.Economy.SupplierBills
{
	public class ResourceCrediting : IResourceCrediting, IDatabaseAccesssProperty
	{
		/// <summary>
		/// Used only by PreparePricingQueue, to record the exception it catches.
		/// </summary>
		protected readonly ICyritiaLogger _cyritiaLogger;

		private readonly IDatabaseAccess _databaseAccess;

		public IDatabaseAccess DatabaseAccess
		{
			get
			{
				return _databaseAccess;
			}
		}

		public ResourceCrediting(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
		{
			_cyritiaLogger = cyritiaLogger;
			_databaseAccess = databaseAccess;
		}

		[MethodAccess(AOB_AccessObject.Warehouse, ACL_AccessLevel.Write)]
		public bool DeleteManualResourceCreditingUnit(int OFF_Id, int RCU_Id)
		{
			return this._databaseAccess.ExecuteNonQuery(
				"k2_rpr_delete_manual_resource_crediting_unit",
				"OFF_Id", OFF_Id, 
				"RCU_Id", RCU_Id);
		}

		[MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.Read)]
		public ResourceCreditingCalculatorUnitsAndDeliveries GetCreditingUnitsAndOrdersForAutoPricing(int OFF_Id)
		{
			// Runs with a 600-second timeout and the ReadOnly setting.
			var ds = this._databaseAccess.ExecuteDataSet(
				new ExecuteSettings()
				{
					TimeoutSeconds = 600,
					ReadOnly = true
				},
				"k2_rpr_get_crediting_units_and_orders_for_auto_pricing",
				"OFF_Id", OFF_Id);

			return LoadResourceCreditingData(ds);
		}

		
		/// <summary>
		/// Creates a queue of OrderItems that need pricing. Call this once at the beginning, before processing with any pricing agents.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Economy, ACL_AccessLevel.Read)]
		public int PreparePricingQueue(
			int OFF_Id,
			int DEL_Id, 
			int SPT_Id, 
			bool incremental, 
			bool resume = false)
		{
			try
			{
				var ds = this._databaseAccess.ExecuteDataSet(
					new ExecuteSettings()
					{
						TimeoutSeconds = 1000
					},
					"k2_rpr_prepare_pricing_queue",
					"OFF_Id", OFF_Id,
					"DEL_Id", DEL_Id,
					"SPT_Id", SPT_Id,
					"Incremental", incremental,
					"Resume", resume
				);

				// The count comes from the TotalCreditUnitCount column of the first row of the
				// first table. Any exception, a missing row included, is logged and turned into
				// -1, so callers must check for -1 rather than catch.
				return (int)ds.Tables[0].Rows[0]["TotalCreditUnitCount"];
			}
			catch (Exception ex)
			{
				this._cyritiaLogger.LogError(ex, "");
				return -1;
			}
		}

		[MethodAccess(AOB_AccessObject.Economy, ACL_AccessLevel.Read)]
		public ResourceCreditingCalculatorUnitsAndDeliveries GetCreditingUnitsAndOrdersForQueuePricing(int OFF_Id, string agentIdentity, int? batchSize, int? workTimeout)
		{
			// BatchSize and WorkTimeout may be null. They and the agent identity go straight to
			// the procedure, which decides which units this agent receives.
			var ds = this._databaseAccess.ExecuteDataSet(
				new ExecuteSettings()
				{
					TimeoutSeconds = 600,
				},
				"k2_rpr_get_crediting_units_and_orders_for_queue_pricing",
				"OFF_Id", OFF_Id,
				"AgentIdentity", agentIdentity,
				"BatchSize", batchSize,
				"WorkTimeout", workTimeout
			);

			return LoadResourceCreditingData(ds);
		}

		

		[MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.Read)]
		public List<Delivery> GetOrdersForLookupPriceRefresh()
		{
			var ds = _databaseAccess.ExecuteDataSet(
				new ExecuteSettings()
				{
					ReadOnly = true,
				},
				"k2_rpr_get_orders_for_lookup_price_refresh");

			return OrderDataStructure.LoadDeliveries(ds);
		}

		[MethodAccess(AOB_AccessObject.Economy, ACL_AccessLevel.Read)]
		public System.Data.DataSet ApplyLock(int OFF_Id, string SessionGuid, string UserName, bool force)
		{
			return this._databaseAccess.ExecuteDataSet(
				"k2_rpr_apply_lock",
				"OFF_Id", OFF_Id, 
				"SessionGuid", SessionGuid, 
				"UserName", UserName, 
				"Force", force);
		}

		private static ResourceCreditingCalculatorUnitsAndDeliveries LoadResourceCreditingData(System.Data.DataSet ds)
		{
			// A set that Util.DataSetNothing reports as empty or missing returns null rather than
			// an empty result.
			if (Util.DataSetNothing(ds))
				return null;

			var rc = new ResourceCreditingCalculatorUnitsAndDeliveries();

			foreach (System.Data.DataTable dt in ds.Tables)
			{
				foreach (System.Data.DataRow dr in dt.Rows)
				{
					// Each row tagged RCU adds a key, and a TotalUnitsRemaining row sets the
					// count, with a later one overwriting it. The first row with any other tag
					// ends the scan of that table only; the next table is still read.
					if ((string)dr["Data"] == "RCU")
					{
						var rcu = new ResourcePricingCreditUnitKey();
						rcu.Load(dr);
						rc.ResourcePricingCreditUnitKeys.Add(rcu);
					}
					else if ((string)dr["Data"] == "TotalUnitsRemaining")
					{
						rc.TotalUnitsRemaining = (int)dr["TotalUnitsRemaining"];
					}
					else
					{
						//We've run out of data
						break;
					}
				}
			}
			// Deliveries are loaded from the whole data set after the key scan has finished.
			rc.Deliveries = OrderDataStructure.LoadDeliveries(ds);
			return rc;
		}
	}
}
