/*
 * Keeps weight-based price rows for each tariff and price vehicle type within a price collection.
 * Vehicle types and tariffs are listed by separate reads. Rows are read per PCC_Id, PVT_Id and
 * scale flag, saved one at a time, and deleted by their own PTA_Id. All calls go through inherited
 * DatabaseAccess helpers with name/value arrays.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.PriceLists {
	public class TariffWeightPrice(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger) {

		public bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id) {
			return Util.CheckForNullBool(ExecuteScalar("k2_pcc_check_if_price_collection_is_unconnected", new object[] { "OFF_Id", OFF_Id, "PCC_Id", PCC_Id }));
		}

		/// <summary>
		/// PTA_Id names the row being written. PTA_Price is decimal? and reaches the procedure as
		/// null when empty. The returned scalar is converted to int.
		/// </summary>
		public int Save(int OFF_Id, int PTA_Id, int PCC_Id, int PVT_Id, int TAR_Id, decimal PTA_Weight, bool PTA_Scale, decimal? PTA_Price) {
			return Util.CheckForNullInteger(ExecuteScalar("k2_pta_save",
				new object[]{	"OFF_Id", OFF_Id,
								"PTA_Id", PTA_Id,
								"PCC_Id", PCC_Id,
								"PVT_Id", PVT_Id,
								"TAR_Id", TAR_Id,
								"PTA_Weight", PTA_Weight,
								"PTA_Scale", PTA_Scale,
								"PTA_Price", PTA_Price}));
		}

		/// <summary>
		/// Keyed by PCO_Id, whereas the other methods here take PCC_Id.
		/// </summary>
		public DataSet GetAllPriceVehicleTypes(int OFF_Id, int PCO_Id) {
			return ExecuteDataSet("k2_pta_get_all_price_vehicle_types",
				new object[]{	"OFF_Id", OFF_Id,
								"PCO_Id", PCO_Id});
		}

		public DataSet GetAllTariffs(int OFF_Id, int PCC_Id) {
			return ExecuteDataSet("k2_pta_get_all_tariffs",
				new object[]{	"OFF_Id", OFF_Id,
								"PCC_Id", PCC_Id});
		}

		public DataSet GetAllPriceRows(int OFF_Id, int PCC_Id, int PVT_Id, bool PTA_Scale) {
			return ExecuteDataSet("k2_pta_get_all_price_rows",
				new object[]{	"OFF_Id", OFF_Id,
								"PCC_Id", PCC_Id,
								"PVT_Id", PVT_Id,
								"PTA_Scale", PTA_Scale});
		}

		public bool Delete(int OFF_Id, int PTA_Id) {
			return ExecuteNonQuery("k2_pta_delete",
				new object[]{	"OFF_Id", OFF_Id,
								"PTA_Id", PTA_Id});
		}
	}
}
