/*
 * Manages tariff collections within a SEL_Id scope, plus the table that assigns a tariff to each
 * From/To pair of price zones. Upkeep of collections follows the same pattern as Tariff: listing,
 * saving, renaming, activating, reordering, and a delete guarded by the UseCount output of
 * CheckDelete. The other reads return the collection's tariffs, the scope's price zone collections
 * and price zones, and the stored combinations. Combinations can be read all at once or filtered
 * by zone collection and origin zone. Every call sends an alternating name/value array to an
 * inherited DatabaseAccess helper.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.Server.Economy.PriceLists {
	public class TariffCollection(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger), IChildK2ServerComponent {
		#region IChildK2ServerComponent Members

		/// <summary>
		/// Always reads 0; assigned values are dropped.
		/// </summary>
		public int ParentId {
			get { return 0; }
			set { }
		}

		#endregion

		/// <summary>
		/// Same pattern as Tariff.CheckDelete, keyed by TCO_Id. It returns true when the UseCount
		/// output, converted by Util.CheckForNullBool, is false.
		/// </summary>
		public bool CheckDelete(int OFF_Id, int TCO_Id) {
			return !Util.CheckForNullBool(ExecuteNonQueryParameterResult("k2_tco_check_delete",
				"UseCount",
				new object[]{	"OFF_Id", OFF_Id,
								"TCO_Id", TCO_Id}));
		}

		public bool Delete(int OFF_Id, int TCO_Id) {
			return ExecuteNonQuery("k2_tco_delete",
				new object[] {	"OFF_Id", OFF_Id,
								"TCO_Id", TCO_Id});
		}

		public DataSet GetAll(int OFF_Id, int SEL_Id) {
			return ExecuteDataSet("k2_tco_get_all_old",
				new object[] {	"OFF_Id", OFF_Id,
								"SEL_Id", SEL_Id});
		}

		public DataSet GetAllSingle(int OFF_Id, int TCO_Id) {
			return ExecuteDataSet("k2_tco_get_all_single",
				new object[] {	"OFF_Id", OFF_Id,
								"TCO_Id", TCO_Id});
		}

		public bool SetActive(int OFF_Id, int TCO_Id, bool TCO_Active) {
			return ExecuteNonQuery("k2_tco_set_active",
				new object[] {	"OFF_Id", OFF_Id,
								"TCO_Id", TCO_Id,
								"TCO_Active", TCO_Active});
		}

		public bool SetDefault(int OFF_Id, int TCO_Id) { throw new Exception("The method or operation is not implemented."); }

		public bool SetName(int OFF_Id, int TCO_Id, string TCO_Name) {
			return ExecuteNonQuery("k2_tco_set_name",
				new object[] {	"OFF_Id", OFF_Id,
								"TCO_Id", TCO_Id,
								"TCO_Name", TCO_Name});
		}

		public bool ChangeOrderAlpha(int OFF_Id, int ItemId) { return false; }

		public bool ChangeOrder(int OFF_Id, int TCO_Id, bool up) {
			return ExecuteNonQuery("k2_tco_change_order",
				new object[] {	"OFF_Id", OFF_Id
							   ,"TCO_Id", TCO_Id
							   ,"up", up});
		}

		public DataSet GetSingle(int OFF_Id, int TCO_Id) {
			return ExecuteDataSet("k2_tco_get_single",
				new object[] {	"OFF_Id", OFF_Id,
								"TCO_Id", TCO_Id});
		}

		/// <summary>
		/// Returns the procedure's scalar converted to int. SEL_Id places the collection in its
		/// scope.
		/// </summary>
		public int Save(int OFF_Id, int TCO_Id, int SEL_Id, string TCO_Name, string TCO_Descr) {
			return Util.CheckForNullInteger(ExecuteScalar("k2_tco_save",
				new object[] {  "OFF_Id", OFF_Id,
								"TCO_Id", TCO_Id,
								"SEL_Id", SEL_Id,
								"TCO_Name", TCO_Name,
								"TCO_Descr", TCO_Descr }));
		}

		/// <summary>
		/// Writes one cell of the combination table: the From zone, the To zone and the TAR_Id
		/// assigned to them. It returns only a success flag, not an id.
		/// </summary>
		public bool SaveTariffZoneCombination(int OFF_Id, int TCO_Id, int PZO_Id_From, int PZO_Id_To, int TAR_Id) {
			return ExecuteNonQuery("k2_tco_save_tariff_zone_combination",
				new object[]{	"OFF_Id", OFF_Id,
								"TCO_Id", TCO_Id,
								"PZO_Id_From", PZO_Id_From,
								"PZO_Id_To", PZO_Id_To,
								"TAR_Id", TAR_Id});
		}

		public DataSet GetAllTariffCombinations(int OFF_Id, int TCO_Id) {
			return ExecuteDataSet("k2_tco_get_all_tariff_combinations",
				new object[]{	"OFF_Id", OFF_Id,
								"TCO_Id", TCO_Id});
		}

		/// <summary>
		/// Filtered form of GetAllTariffCombinations, in which PZC_Id selects the price zone
		/// collection and PZO_Id_From selects one origin zone.
		/// </summary>
		public DataSet GetAllTariffCombinationsZone(int OFF_Id, int TCO_Id, int PZC_Id, int PZO_Id_From) {
			return ExecuteDataSet("k2_tco_get_all_tariff_combinations_zone",
				new object[]{	"OFF_Id", OFF_Id,
								"TCO_Id", TCO_Id,
								"PZC_Id", PZC_Id,
								"PZO_Id_From", PZO_Id_From});
		}

		public DataSet GetAllTariffs(int OFF_Id, int TCO_Id) {
			return ExecuteDataSet("k2_tco_get_all_tariffs",
				new object[]{	"OFF_Id", OFF_Id,
								"TCO_Id", TCO_Id});
		}

		/// <summary>
		/// This read and the next are keyed by SEL_Id rather than TCO_Id.
		/// </summary>
		public DataSet GetAllPriceZoneCollections(int OFF_Id, int SEL_Id) {
			return ExecuteDataSet("k2_tco_get_all_price_zone_collections",
				new object[]{	"OFF_Id", OFF_Id,
								"SEL_Id", SEL_Id});
		}

		public DataSet GetAllPriceZones(int OFF_Id, int SEL_Id) {
			return ExecuteDataSet("k2_tco_get_all_price_zones",
				new object[]{	"OFF_Id", OFF_Id,
								"SEL_Id", SEL_Id});
		}
	}
}
