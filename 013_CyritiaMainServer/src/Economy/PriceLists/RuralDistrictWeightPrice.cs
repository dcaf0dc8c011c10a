/*
 * Maintains weight-based price rows for rural districts inside a price collection. Rows are read
 * per PCC_Id and scale flag, saved one at a time with an int result from the procedure, and
 * deleted by their row id PRW_Id. Every call passes a name/value array to an inherited
 * DatabaseAccess helper.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.PriceLists {
	public class RuralDistrictWeightPrice(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger) {

		public bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id) {
			return Util.CheckForNullBool(ExecuteScalar("k2_pcc_check_if_price_collection_is_unconnected", new object[] { "OFF_Id", OFF_Id, "PCC_Id", PCC_Id }));
		}

		/// <summary>
		/// PRW_Id names the row being written. PRW_Price is decimal?, so an empty price is boxed as
		/// null in the array.
		/// </summary>
		public int Save(int OFF_Id, int PRW_Id, int PCC_Id, int RDI_Id, decimal PRW_Weight, bool PRW_Scale, decimal? PRW_Price) {
			return Util.CheckForNullInteger(ExecuteScalar("k2_prw_save", new object[] { "OFF_Id", OFF_Id, "PRW_Id", PRW_Id,
				"PCC_Id", PCC_Id, "RDI_Id", RDI_Id, "PRW_Weight", PRW_Weight, "PRW_Scale", PRW_Scale, "PRW_Price", PRW_Price }));
		}

		/// <summary>
		/// Keyed by PCO_Id, not by the PCC_Id that the other methods here take.
		/// </summary>
		public DataSet GetAllRuralDistricts(int OFF_Id, int PCO_Id) {
			return ExecuteDataSet("k2_prw_get_all_rural_districts", new object[] { "OFF_Id", OFF_Id, "PCO_Id", PCO_Id });
		}

		public DataSet GetAllPriceRows(int OFF_Id, int PCC_Id, bool PRW_Scale) {
			return ExecuteDataSet("k2_prw_get_all_price_rows", new object[] { "OFF_Id", OFF_Id, "PCC_Id", PCC_Id,
				"PRW_Scale", PRW_Scale });
		}

		public bool Delete(int OFF_Id, int PRW_Id) {
			return ExecuteNonQuery("k2_prw_delete", new object[] { "OFF_Id", OFF_Id, "PRW_Id", PRW_Id });
		}
	}
}
