/*
 * Holds a single fixed price for a price collection. GetPrice reads it, and Save writes PFP_Price
 * plus an optional resource price, both through inherited DatabaseAccess helpers.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.PriceLists {
	public class StaticPrice(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger) {

		public bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id) {
			return Util.CheckForNullBool(ExecuteScalar("k2_pcc_check_if_price_collection_is_unconnected", new object[] { "OFF_Id", OFF_Id, "PCC_Id", PCC_Id }));
		}

		public DataSet GetPrice(int OFF_Id, int PCC_Id) {
			return ExecuteDataSet("k2_pfp_get_price", new object[] { "OFF_Id", OFF_Id, "PCC_Id", PCC_Id});
		}

		/// <summary>
		/// PFP_Price is a required decimal. PFP_PriceResource is decimal? and reaches the procedure
		/// as null when it has no value.
		/// </summary>
		public int Save(int OFF_Id, int PCC_Id, decimal PFP_Price, decimal? PFP_PriceResource) {
			return Util.CheckForNullInteger(ExecuteScalar("k2_pfp_save", new object[] { "OFF_Id", OFF_Id, "PCC_Id", PCC_Id, "PFP_Price", PFP_Price, "PFP_PriceResource", PFP_PriceResource }));
		}
	}
}
