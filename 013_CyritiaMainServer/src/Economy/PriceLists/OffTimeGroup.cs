/*
 * Stored-procedure wrapper for off-time groups, which are listed per price list (PLI_Id); OffTime
 * lists its entries by the same OTG_Id. Each method makes one call through DatabaseAccess with
 * OFF_Id first and keeps no state. Every IChildK2ServerComponent operation except alphabetical
 * ordering reaches the database.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Economy.PriceLists
{
	public class OffTimeGroup(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger), Model.IChildK2ServerComponent
	{
		#region IChildK2ServerComponent Members

		/// <summary>
		/// Assignments are ignored and reads always return 0.
		/// </summary>
		public int ParentId
		{
			set { }
			get { return 0; }
		}

		#endregion

		public bool SetName(int OFF_Id, int OTG_Id, string OTG_Name)
		{
			return ExecuteNonQuery("k2_otg_set_name", "OFF_Id", OFF_Id, "OTG_Id", OTG_Id, 
				"OTG_Name", OTG_Name);
		}

		public DataSet GetAllSingle(int OFF_Id, int OTG_Id)
		{
			return ExecuteDataSet("k2_otg_get_all_single", "OFF_Id", OFF_Id, "OTG_Id", OTG_Id);
		}

		public DataSet GetSingle(int OFF_Id, int OTG_Id)
		{
			return ExecuteDataSet("k2_otg_get_single", "OFF_Id", OFF_Id, "OTG_Id", OTG_Id);
		}

		/// <summary>
		/// Returns the procedure's scalar converted by Util.CheckForNullInteger; PLI_Id ties the
		/// group to the price list that GetAll filters on.
		/// </summary>
		public int Save(int OFF_Id, int OTG_Id, int PLI_Id, string OTG_Name, string OTG_Descr) {   
			return Util.CheckForNullInteger(ExecuteScalar("k2_otg_save", "OFF_Id", OFF_Id, "OTG_Id", OTG_Id,
				"PLI_Id", PLI_Id, "OTG_Name", OTG_Name, "OTG_Descr", OTG_Descr));
		}

		/// <summary>
		/// Reads UseCount from k2_otg_check_delete, converts it with Util.CheckForNullBool and
		/// inverts it, so a group reported as in use yields false.
		/// </summary>
		public bool CheckDelete(int OFF_Id, int OTG_Id)
		{	
			return !Util.CheckForNullBool(ExecuteNonQueryParameterResult("k2_otg_check_delete", 
				"UseCount", "OFF_Id", OFF_Id, "OTG_Id", OTG_Id));
		}

		public bool Delete(int OFF_Id, int OTG_Id)
		{	
			return ExecuteNonQuery("k2_otg_delete", "OFF_Id", OFF_Id, "OTG_Id", OTG_Id);
		}

		/// <summary>
		/// Always returns false without a database call; this class reorders groups only one step
		/// at a time through ChangeOrder.
		/// </summary>
		public bool ChangeOrderAlpha(int OFF_Id, int OTG_Id)
		{
			return false;
		}

		public bool ChangeOrder(int OFF_Id, int OTG_Id, bool Up)
		{
			return ExecuteNonQuery("k2_otg_change_order", "OFF_Id", OFF_Id, "OTG_Id", OTG_Id, "Up", Up);
		}

		public bool SetActive(int OFF_Id, int OTG_Id, bool OTG_Active)
		{
			return ExecuteNonQuery("k2_otg_set_active", "OFF_Id", OFF_Id, "OTG_Id", OTG_Id,
				"OTG_Active", OTG_Active);
		}
		
		public bool SetDefault(int OFF_Id, int OTG_Id)
		{
			return ExecuteNonQuery("k2_otg_set_default", "OFF_Id", OFF_Id, "OTG_Id", OTG_Id);
		}
		
		/// <summary>
		/// Lists the groups of one price list, filtered only by OFF_Id and PLI_Id.
		/// </summary>
		public DataSet GetAll(int OFF_Id, int PLI_Id)
		{
			return ExecuteDataSet("k2_otg_get_all", "OFF_Id", OFF_Id, "PLI_Id", PLI_Id);
		}
	}
}
