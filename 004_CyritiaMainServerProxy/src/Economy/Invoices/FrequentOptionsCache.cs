/*
 * Fetches lookup data sets for a given OFF_Id: tax rates, accounts, accounting groups, cost pools
 * and regions. Each method checks LocalCall from CallerBase on every call. When it is true, the
 * method calls the in-process server object through ServerReference. Otherwise it sends a
 * one-field parameter object to a fixed route through RestCall. The results are returned as
 * received, and nothing in this class keeps them between calls.
 */
using Cyritia.Main.Server;
using System.Data;
using Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices;
using System.Net.Http;
using NodaTime;
using Cyritia.Main.Api.Model.Parameters;
using Cyritia.Main.Api.Model.Parameters.Economy.Invoices;
using NodaTime.Serialization.JsonNet;
using Newtonsoft.Json;
using Cyritia.Main.Utility;

namespace Cyritia.Main.ServerProxy.Economy.Invoices
{
    /// <summary>
    /// Server proxy class for frequently used invoice options
    /// </summary>
    public class FrequentOptionsCache : CallerBase, IFrequentOptionsCache
    {
        /// <summary>
        /// Explicit cast of the base's untyped reference. It gives null when that reference is null
        /// and throws InvalidCastException if the reference holds another type, so the cast must
        /// name the same class that CreateServerReferenceInstance builds.
        /// </summary>
        private Server.Economy.Invoices.FrequentOptionsCache ServerReference
        {
            get { return (Server.Economy.Invoices.FrequentOptionsCache)this.UntypedServerReference; }
        }

        /// <summary>
        /// Builds the in-process server object from this proxy's ConnectionSettings and
        /// CyritiaLogger. In this class, ServerReference is read only inside LocalCall branches.
        /// </summary>
        public override Server.DatabaseAccess CreateServerReferenceInstance()
        {
            return new Server.Economy.Invoices.FrequentOptionsCache(ConnectionSettings, CyritiaLogger);
        }

		/// <summary>
		/// GetAllTaxRates
		/// </summary>
		public DataSet GetAllTaxRates(int OFF_Id)
		{
			if(LocalCall)
			{
				return this.ServerReference.GetAllTaxRates(OFF_Id);
			}
			// The remote path sends OFF_Id as the only payload field, and the third argument is
			// null.
			return RestCall<DataSet>("/EconomyInvoicesFrequentOptionsCache/GetAllTaxRates/",new FrequentOptionsCacheGetAllTaxRatesParameter { OFF_Id = OFF_Id }, null);
		}

		/// <summary>
		/// GetAllAccounts
		/// </summary>
		public DataSet GetAllAccounts(int OFF_Id)
		{
			if(LocalCall)
			{
				return this.ServerReference.GetAllAccounts(OFF_Id);
			}
			return RestCall<DataSet>("/EconomyInvoicesFrequentOptionsCache/GetAllAccounts/",new FrequentOptionsCacheGetAllAccountsParameter { OFF_Id = OFF_Id }, null);
		}

		/// <summary>
		/// GetAllAccouningGroups
		/// </summary>
		public DataSet GetAllAccouningGroups(int OFF_Id)
		{
			if(LocalCall)
			{
				return this.ServerReference.GetAllAccouningGroups(OFF_Id);
			}
			// The route segment repeats the method name as spelled here. It is a plain string, so
			// the compiler will not flag it if the two drift apart.
			return RestCall<DataSet>("/EconomyInvoicesFrequentOptionsCache/GetAllAccouningGroups/",new FrequentOptionsCacheGetAllAccouningGroupsParameter { OFF_Id = OFF_Id }, null);
		}

		/// <summary>
		/// GetAllCostPools
		/// </summary>
		public DataSet GetAllCostPools(int OFF_Id)
		{
			if(LocalCall)
			{
				return this.ServerReference.GetAllCostPools(OFF_Id);
			}
			return RestCall<DataSet>("/EconomyInvoicesFrequentOptionsCache/GetAllCostPools/",new FrequentOptionsCacheGetAllCostPoolsParameter { OFF_Id = OFF_Id }, null);
		}

		/// <summary>
		/// GetAllRegions
		/// </summary>
		public DataSet GetAllRegions(int OFF_Id)
		{
			if(LocalCall)
			{
				return this.ServerReference.GetAllRegions(OFF_Id);
			}
			return RestCall<DataSet>("/EconomyInvoicesFrequentOptionsCache/GetAllRegions/",new FrequentOptionsCacheGetAllRegionsParameter { OFF_Id = OFF_Id }, null);
		}

    }
}
