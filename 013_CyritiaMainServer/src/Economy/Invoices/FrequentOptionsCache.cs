using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.Invoices
{
    /// <summary>
    /// Cached options to prevent creation of the same options over and over again.
    /// </summary>
    public class FrequentOptionsCache(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger)
    {
        /// <summary>
        /// Returns tax rate names and Ids.
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <returns>ITS.IAG_Id, ITS.IAG_Name</returns>
        public DataSet GetAllTaxRates(int OFF_Id)
        {
            // Each method in this class only passes the office id to a k2_inv_cache procedure and
            // returns the DataSet. Nothing is held in memory here, so any caching happens in the
            // caller or in the database.
            return this.ExecuteDataSet(
                "k2_inv_cache_get_tax_rates",
                new object[] { 
                    "OFF_Id", OFF_Id });
        }

        /// <summary>
        /// Returns all accounts.
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <returns>ACC.ACC_Id, ACC.ACC_Name</returns>
        public DataSet GetAllAccounts(int OFF_Id)
        {
            return this.ExecuteDataSet(
                "k2_inv_cache_get_accounts",
                new object[] { 
                    "OFF_Id", OFF_Id });
        }

        /// <summary>
        /// Returns all accounting groups.
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <returns>ACG.ACG_Id, ACG.ACG_Name</returns>
        public DataSet GetAllAccouningGroups(int OFF_Id)
        {
            return this.ExecuteDataSet(
                "k2_inv_cache_get_accounting_groups",
                new object[] { 
                    "OFF_Id", OFF_Id });
        }

        /// <summary>
        /// Returns all costpools.
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <returns>COP.COP_Id, COP.COP_Name</returns>
        public DataSet GetAllCostPools(int OFF_Id)
        {
            return this.ExecuteDataSet(
                "k2_inv_cache_get_cost_pools",
                new object[] { 
                    "OFF_Id", OFF_Id });
        }

        /// <summary>
        /// Returns all regions.
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <returns>REG.REG_Id, REG.REG_Name</returns>
        public DataSet GetAllRegions(int OFF_Id)
        {
            return this.ExecuteDataSet(
                "k2_inv_cache_get_regions",
                new object[] { 
                    "OFF_Id", OFF_Id });
        }
    }
}
