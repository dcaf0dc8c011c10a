/*
 * Reads and saves one price per HUB_Id for a price collection through stored procedures. It uses
 * the same unconnected check as the other price classes.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.PriceLists {
	public class SpecificPrice(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger) {

		public bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id) {
			return Util.CheckForNullBool(ExecuteScalar("k2_pcc_check_if_price_collection_is_unconnected", new object[] { "OFF_Id", OFF_Id, "PCC_Id", PCC_Id }));
		}

		public DataSet GetPrices(int OFF_Id, int PCC_Id) {
			return ExecuteDataSet("k2_psp_get_prices", new object[] { "OFF_Id", OFF_Id, "PCC_Id", PCC_Id});
		}

		/// <summary>
		/// PSP_Price is typed object and is passed as given. The procedure's scalar comes back as
		/// an int through Util.CheckForNullInteger.
		/// </summary>
		public int Save(int OFF_Id, int PCC_Id, int HUB_Id, object PSP_Price) {
			return Util.CheckForNullInteger(ExecuteScalar("k2_psp_save", new object[] { "OFF_Id", OFF_Id, "PCC_Id", PCC_Id, "HUB_Id", HUB_Id, "PSP_Price", PSP_Price }));
		}
	}
}
