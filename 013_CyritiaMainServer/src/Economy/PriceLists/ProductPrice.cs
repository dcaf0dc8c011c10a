/*
 * Wraps k2_pcc and k2_ppr database commands on DatabaseAccess for product price rows. Unlike the
 * other price-list classes, it does not implement IChildK2ServerComponent. Each call builds a
 * name/value array that starts with OFF_Id.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Economy.PriceLists
{
    public class ProductPrice(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger)
    {
        /// <summary>
        /// Returns the Util.CheckForNullBool conversion of the scalar directly, with no inversion,
        /// unlike the CheckDelete methods.
        /// </summary>
        public bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id)
        {
            return Util.CheckForNullBool(ExecuteScalar("k2_pcc_check_if_price_collection_is_unconnected", new object[]
            {
                "OFF_Id", OFF_Id,
                "PCC_Id", PCC_Id
            }));
        }
        /// <summary>
        /// Scale is sent unchanged; Save stores the same kind of flag per row as PPR_Scale.
        /// </summary>
        public DataSet GetAllPriceRows(int OFF_Id, int PCC_Id, bool Scale)
        {
            return ExecuteDataSet("k2_ppr_get_all_price_rows", new object[]
            {
                "OFF_Id", OFF_Id,
                "PCC_Id", PCC_Id,
                "Scale", Scale
            });
        }

        public DataSet GetAllProducts(int OFF_Id, int PCO_Id)
        {
            return ExecuteDataSet("k2_ppr_get_all_products", new object[]
            {
                "OFF_Id", OFF_Id,
                "PCO_Id", PCO_Id
            });
        }

        /// <summary>
        /// PPR_Price is decimal?, so an unset price reaches the array as a null reference rather
        /// than 0. The result is the command's value after Util.CheckForNullInteger.
        /// </summary>
        public int Save(int OFF_Id, int PCC_Id, int PRO_Id, int PPR_Quantity, bool PPR_Scale, decimal? PPR_Price)
        {
            return Util.CheckForNullInteger(ExecuteScalar("k2_ppr_save", new object[]
            {
                "OFF_Id", OFF_Id,
                "PCC_Id", PCC_Id,
                "PRO_Id", PRO_Id,
                "PPR_Quantity", PPR_Quantity,
                "PPR_Scale", PPR_Scale,
                "PPR_Price", PPR_Price
            }));
        }

        /// <summary>
        /// Deletes by PPR_Id alone, whereas Save takes PCC_Id and PRO_Id and no PPR_Id.
        /// </summary>
        public bool Delete(int OFF_Id, int PPR_Id)
        {
            return ExecuteNonQuery("k2_ppr_delete", new object[]
            {
                "OFF_Id", OFF_Id,
                "PPR_Id", PPR_Id
            });
        }
    }
}
