/*
 * Stored-procedure wrapper for the calculations of a price collection, implementing
 * IChildK2ServerComponent. Listing, deletion, activation, renaming and copying reach the database,
 * while ordering and default selection return false. Saving a calculation is not done here but in
 * PriceCollection.SaveCollectionCalculation, and no state is kept between calls.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Server.Economy.PriceLists
{
	public class PriceCollectionCalculation(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger), Model.IChildK2ServerComponent
	{
		#region IChildK2ServerComponent Members

		//Finns inte tillåtet
		public bool ChangeOrderAlpha(int OFF_Id, int x) { return false; }

		public bool ChangeOrder(int OFF_Id, int PCC_Id, bool up) { return false; }

		/// <summary>
		/// Allows deletion only when the UseCount output, read as an int, is 0 or below.
		/// </summary>
		public bool CheckDelete(int OFF_Id, int PCC_Id)
		{
			return Util.CheckForNullInteger(ExecuteNonQueryParameterResult("k2_pcc_check_delete", 
				"UseCount", "OFF_Id", OFF_Id, "PCC_Id", PCC_Id)) <= 0;
		}

		public bool Delete(int OFF_Id, int PCC_Id)
		{
			return ExecuteNonQuery("k2_pcc_delete", "OFF_Id", OFF_Id, "PCC_Id", PCC_Id);
		}

		/// <summary>
		/// Reads through k2_pcc_get_all_old for all calculations of one collection; GetAllSingle
		/// likewise uses an _old procedure.
		/// </summary>
		public DataSet GetAll(int OFF_Id, int PCO_Id)
		{	
			return ExecuteDataSet("k2_pcc_get_all_old", "OFF_Id", OFF_Id, "PCO_Id", PCO_Id);
		}

		public DataSet GetAllSingle(int OFF_Id, int PCC_Id)
		{
			return ExecuteDataSet("k2_pcc_get_all_single_old", "OFF_Id", OFF_Id, "PCC_Id", PCC_Id);
		}

		/// <summary>
		/// Assignments are ignored and reads always return 0.
		/// </summary>
		public int ParentId
		{
			set { }
			get { return 0; }
		}

		public bool SetActive(int OFF_Id, int PCC_Id, bool PCC_Active)
		{
			return ExecuteNonQuery("k2_pcc_set_active", "OFF_Id", OFF_Id, "PCC_Id", PCC_Id, 
				"PCC_Active", PCC_Active);
		}

		//Finns inte tillåtet
		public bool SetDefault(int OFF_Id, int PCC_Id) { return false; }

		public bool SetName(int OFF_Id, int PCC_Id, string PCC_Name)
		{
			return ExecuteNonQuery("k2_pcc_set_name", "OFF_Id", OFF_Id, "PCC_Id", PCC_Id, 
				"PCC_Name", PCC_Name);
		}	

		#endregion

		/// <summary>
		/// Copies the calculation into another collection; PCO_Id_To passes through
		/// NullIfZeroOrEmpty before it is sent.
		/// </summary>
		public bool Copy(int OFF_Id, int PCC_Id, int PCO_Id_To)
		{
			return ExecuteNonQuery("k2_pcc_copy", "OFF_Id", OFF_Id, "PCC_Id", PCC_Id,
				"PCO_Id_To", NullIfZeroOrEmpty(PCO_Id_To));
		}

		/// <summary>
		/// Uses the same k2_pcc_copy procedure but sends DBNull for PCO_Id_To and adds PLI_Id_New,
		/// so the copy targets a price list instead of a collection.
		/// </summary>
		public bool Copy2(int OFF_Id, int PCC_Id, int PLI_Id_To)
		{
			return ExecuteNonQuery("k2_pcc_copy", "OFF_Id", OFF_Id, "PCC_Id", PCC_Id,
				"PCO_Id_To", DBNull.Value, "PLI_Id_New", NullIfZeroOrEmpty(PLI_Id_To));
		}
	}
}
