/*
 * Reads and saves zone-to-zone prices for each price vehicle type within a price collection.
 * Separate reads return two-way and one-way prices, and everything goes through inherited
 * DatabaseAccess helpers.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.PriceLists {
	public class ZonePrice(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger) {

		public bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id) {
			return Util.CheckForNullBool(ExecuteScalar("k2_pcc_check_if_price_collection_is_unconnected", new object[] { "OFF_Id", OFF_Id, "PCC_Id", PCC_Id }));
		}

		/// <summary>
		/// Only PZO_Id_From goes through the inherited NullIfZeroOrEmpty helper. PZO_Id_To and the
		/// object-typed PZP_Price are passed as given. The scalar result is converted to int.
		/// </summary>
		public int Save(int OFF_Id, int PCC_Id, int PVT_Id, int PZO_Id_From, int PZO_Id_To, object PZP_Price) {
			return Util.CheckForNullInteger(ExecuteScalar("k2_pzp_save",
				new object[]{	"OFF_Id", OFF_Id,
								"PCC_Id", PCC_Id,
								"PVT_Id", PVT_Id,
								"PZO_Id_From", NullIfZeroOrEmpty(PZO_Id_From),
								"PZO_Id_To", PZO_Id_To,
								"PZP_Price", PZP_Price}));
		}

		public DataSet GetAllPriceVehicleTypes(int OFF_Id, int PCC_Id) {
			return ExecuteDataSet("k2_pzp_get_all_price_vehicle_types",
				new object[]{	"OFF_Id", OFF_Id,
								"PCC_Id", PCC_Id});
		}

		public DataSet GetAllPriceZones(int OFF_Id, int PCC_Id) {
			return ExecuteDataSet("k2_pzp_get_all_price_zones",
				new object[]{	"OFF_Id", OFF_Id,
								"PCC_Id", PCC_Id});
		}

		public DataSet GetTwoWayPrices(int OFF_Id, int PCC_Id) {
			return ExecuteDataSet("k2_pzp_get_two_way_prices",
				new object[]{	"OFF_Id", OFF_Id,
								"PCC_Id", PCC_Id});
		}

		public DataSet GetOneWayPrices(int OFF_Id, int PCC_Id) {
			return ExecuteDataSet("k2_pzp_get_one_way_prices",
				new object[]{	"OFF_Id", OFF_Id,
								"PCC_Id", PCC_Id});
		}
	}
}
