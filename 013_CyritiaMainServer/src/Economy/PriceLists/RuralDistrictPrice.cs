/*
 * Reads and saves per-rural-district price factors for a price collection PCC_Id through three
 * stored procedures. Arguments go as name/value arrays to inherited DatabaseAccess helpers.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.PriceLists {
	public class RuralDistrictPrice(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger) {

		/// <summary>
		/// Uses the same procedure as every other price class here, converted through
		/// Util.CheckForNullBool.
		/// </summary>
		public bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id) {
			return Util.CheckForNullBool(ExecuteScalar("k2_pcc_check_if_price_collection_is_unconnected", new object[] { "OFF_Id", OFF_Id, "PCC_Id", PCC_Id }));
		}

		public DataSet GetPrices(int OFF_Id, int PCC_Id) {
			return ExecuteDataSet("k2_prp_get_prices", new object[] { "OFF_Id", OFF_Id, "PCC_Id", PCC_Id});
		}

		/// <summary>
		/// PRP_PriceFactor is typed object, so the caller's value reaches the procedure without
		/// conversion.
		/// </summary>
		public int Save(int OFF_Id, int PCC_Id, int RDI_Id, object PRP_PriceFactor) {
			return Util.CheckForNullInteger(ExecuteScalar("k2_prp_save", new object[] { "OFF_Id", OFF_Id, "PCC_Id", PCC_Id, "RDI_Id", RDI_Id, "PRP_PriceFactor", PRP_PriceFactor }));
		}
	}
}
