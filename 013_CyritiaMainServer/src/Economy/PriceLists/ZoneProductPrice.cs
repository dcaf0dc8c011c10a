/*
 * Maintains product prices between price zones, using quantity rows and a scale flag. SaveQuick
 * writes one row and returns the procedure's scalar as int. CommitQuickSave is a separate call
 * keyed only by OFF_Id. Reads return the products, the price zones, and the rows filtered by
 * product, origin zone and scale. Delete removes a single row by PZR_Id.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.PriceLists {
	public class ZoneProductPrice(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger) {

		public bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id) {
			return Util.CheckForNullBool(ExecuteScalar("k2_pcc_check_if_price_collection_is_unconnected", new object[] { "OFF_Id", OFF_Id, "PCC_Id", PCC_Id }));
		}

		/// <summary>
		/// Takes only OFF_Id, so it is not tied to any single collection or row passed here.
		/// </summary>
		public bool CommitQuickSave(int OFF_Id) {
			return ExecuteNonQuery("k2_pzr_commit_quick_save", new object[] { "OFF_Id", OFF_Id});
		}

		/// <summary>
		/// Sends nine values, including PZR_Quantity and the nullable PZR_Price, which is sent as
		/// null when it has no value. PZR_Id names the row being written.
		/// </summary>
		public int SaveQuick(int OFF_Id, int PZR_Id, int PCC_Id, int PRO_Id, int PZO_Id_From, int PZO_Id_To, int PZR_Quantity, bool PZR_Scale, decimal? PZR_Price) {
			return Util.CheckForNullInteger(ExecuteScalar("k2_pzr_save_quick",
				new object[]{	"OFF_Id", OFF_Id,
								"PZR_Id", PZR_Id,
								"PCC_Id", PCC_Id,
								"PRO_Id", PRO_Id,
								"PZO_Id_From", PZO_Id_From,
								"PZO_Id_To", PZO_Id_To,
								"PZR_Quantity", PZR_Quantity,
								"PZR_Scale", PZR_Scale,
								"PZR_Price", PZR_Price}));
		}

		public DataSet GetAllProducts(int OFF_Id, int PCC_Id) {
			return ExecuteDataSet("k2_pzr_get_all_products",
				new object[]{	"OFF_Id", OFF_Id,
								"PCC_Id", PCC_Id});
		}

		public DataSet GetAllPriceZones(int OFF_Id, int PCC_Id) {
			return ExecuteDataSet("k2_pzw_get_all_price_zones",
				new object[]{	"OFF_Id", OFF_Id,
								"PCC_Id", PCC_Id});
		}

		/// <summary>
		/// Rows are read per product, From zone and scale flag; the To zone is not passed.
		/// </summary>
		public DataSet GetAllPriceRows(int OFF_Id, int PCC_Id, int PRO_Id, int PZO_Id_From, bool PZR_Scale) {
			return ExecuteDataSet("k2_pzr_get_all_price_rows",
				new object[]{	"OFF_Id", OFF_Id,
								"PCC_Id", PCC_Id,
								"PRO_Id", PRO_Id,
								"PZO_Id_From", PZO_Id_From,
								"PZR_Scale", PZR_Scale});
		}

		public bool Delete(int OFF_Id, int PZR_Id) {
			return ExecuteNonQuery("k2_pzr_delete",
				new object[]{	"OFF_Id", OFF_Id,
								"PZR_Id", PZR_Id});
		}
	}
}
