/*
 * Maintains a price grid keyed by price collection, price vehicle type and a scale flag, with
 * weight and distance as the row coordinates. Reads return vehicle types, weights, intervals, and
 * the rows for one distance value. Save writes a single weight/distance cell. Delete takes only
 * the grid key, with no row or cell id.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.PriceLists {
	public class WeightKilometerPrice(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger) {

		public bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id) {
			return Util.CheckForNullBool(ExecuteScalar("k2_pcc_check_if_price_collection_is_unconnected", new object[] { "OFF_Id", OFF_Id, "PCC_Id", PCC_Id }));
		}

		public DataSet GetAllPriceVehicleTypes(int OFF_Id, int PCC_Id) {
			return ExecuteDataSet("k2_pwp_get_all_price_vehicle_types",
				new object[]{	"OFF_Id", OFF_Id,
								"PCC_Id", PCC_Id});
		}

		/// <summary>
		/// Besides the grid key, PWP_Distance is passed as a decimal parameter.
		/// </summary>
		public DataSet GetAllPriceRows(int OFF_Id, int PCC_Id, int PVT_Id, bool Scale, decimal PWP_Distance) {
			return ExecuteDataSet("k2_pwp_get_all_price_rows",
				new object[]{	"OFF_Id", OFF_Id,
								"PCC_Id", PCC_Id,
								"PVT_Id", PVT_Id,
								"Scale", Scale,
								"PWP_Distance", PWP_Distance});
		}

		public DataSet GetAllWeights(int OFF_Id, int PCC_Id, int PVT_Id, bool Scale) {
			return ExecuteDataSet("k2_pwp_get_all_weights",
				new object[]{	"OFF_Id", OFF_Id,
								"PCC_Id", PCC_Id,
								"PVT_Id", PVT_Id,
								"Scale", Scale});
		}

		public DataSet GetAllIntervals(int OFF_Id, int PCC_Id, int PVT_Id, bool Scale) {
			return ExecuteDataSet("k2_pwp_get_all_intervals",
				new object[]{	"OFF_Id", OFF_Id,
								"PCC_Id", PCC_Id,
								"PVT_Id", PVT_Id,
								"Scale", Scale});
		}

		/// <summary>
		/// Takes no row id, only the same key the reads use. This differs from Delete in the other
		/// weight price classes, which take a row id.
		/// </summary>
		public bool Delete(int OFF_Id, int PCC_Id, int PVT_Id, bool Scale) {
			return ExecuteNonQuery("k2_pwp_delete",
				new object[]{	"OFF_Id", OFF_Id,
								"PCC_Id", PCC_Id,
								"PVT_Id", PVT_Id,
								"Scale", Scale});
		}

		/// <summary>
		/// The cell is identified by PWP_Weight and PWP_distance, not by a row id. Both prices are
		/// decimal? and are sent as null when empty. The parameter name PWP_distance, with a
		/// lowercase d, is passed to the procedure with that same spelling.
		/// </summary>
		public int Save(int OFF_Id, int PCC_Id, int PVT_Id, bool Scale, decimal? PWP_Price, decimal? PWP_PriceResource, decimal PWP_Weight, decimal PWP_distance) {
			return Util.CheckForNullInteger(ExecuteScalar("k2_pwp_save",
				new object[]{	"OFF_Id", OFF_Id,
								"PCC_Id", PCC_Id,
								"PVT_Id", PVT_Id,
								"Scale", Scale,
								"PWP_Price", PWP_Price,
								"PWP_PriceResource", PWP_PriceResource,
								"PWP_Weight", PWP_Weight,
								"PWP_distance", PWP_distance}));
		}
	}
}
