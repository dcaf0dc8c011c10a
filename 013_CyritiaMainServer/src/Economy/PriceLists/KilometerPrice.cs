/*
 * Reads and saves kilometre prices for one price collection calculation (PCC_Id) through stored
 * procedures. It can also check whether that price collection is unconnected, and it keeps no
 * state between calls.
 */
using Cyritia.Main.Utility;
using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Economy.PriceLists
{
    public class KilometerPrice(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger)
    {
        public DataSet GetPrices(int OFF_Id, int PCC_Id)
        {
            return ExecuteDataSet("k2_pkp_get_prices", "OFF_Id", OFF_Id, "PCC_Id", PCC_Id);
        }

        /// <summary>
        /// PKP_KilometerPrice is typed object and handed on unchanged, so the caller decides what
        /// value, such as a decimal, reaches the procedure.
        /// </summary>
        public int Save(int OFF_Id, int PCC_Id, int PVT_Id, object PKP_KilometerPrice)
        {
			return Util.CheckForNullInteger(ExecuteScalar("k2_pkp_save", "OFF_Id", OFF_Id, "PCC_Id", PCC_Id,
	            "PVT_Id", PVT_Id, "PKP_KilometerPrice", PKP_KilometerPrice));
        }

        public bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id)
        {
            return Util.CheckForNullBool(ExecuteScalar("k2_pcc_check_if_price_collection_is_unconnected", "OFF_Id", OFF_Id, "PCC_Id", PCC_Id));
        }
    }
}
