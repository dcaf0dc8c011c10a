/*
 * Reads and saves time-based prices for a price collection, keyed by price vehicle type, through
 * stored procedures and inherited DatabaseAccess helpers.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.PriceLists {
	public class TimePrice(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger) {

		public bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id) {
			return Util.CheckForNullBool(ExecuteScalar("k2_pcc_check_if_price_collection_is_unconnected", new object[] { "OFF_Id", OFF_Id, "PCC_Id", PCC_Id }));
		}

		public DataSet GetPrices(int OFF_Id, int PCC_Id) {
			return ExecuteDataSet("k2_ptp_get_prices", new object[] { "OFF_Id", OFF_Id, "PCC_Id", PCC_Id});
		}

		/// <summary>
		/// All eight values go to the save procedure as given. The two unit prices are typed object
		/// and are not converted, while PTP_UnitMinutes must be a decimal. The scalar result comes
		/// back as int.
		/// </summary>
		public int Save(int OFF_Id, int PCC_Id, int PVT_Id, bool PTP_Scale, bool PTP_StartedUnits, decimal PTP_UnitMinutes, object PTP_UnitPrice, object PTP_UnitPriceResource) {
			return Util.CheckForNullInteger(ExecuteScalar("k2_ptp_save",
				new object[] { "OFF_Id", OFF_Id,
							   "PCC_Id", PCC_Id,
							   "PVT_Id", PVT_Id,
							   "PTP_Scale", PTP_Scale,
							   "PTP_StartedUnits", PTP_StartedUnits,
							   "PTP_UnitMinutes", PTP_UnitMinutes,
							   "PTP_UnitPrice", PTP_UnitPrice,
							   "PTP_UnitPriceResource", PTP_UnitPriceResource }));
		}
	}
}
