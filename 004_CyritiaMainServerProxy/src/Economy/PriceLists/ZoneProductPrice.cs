/*
 * Reads and edits zone-based product price rows for a price collection identified by PCC_Id. Each
 * method calls the in-process server object when LocalCall is true and otherwise sends a parameter
 * object through RestCall. The lookups for products, price zones and price rows return DataSets.
 * SaveQuick returns an int, and CommitQuickSave takes only OFF_Id. This class keeps no state
 * between calls, so any link between saving and committing is held by the server. No ParentId or
 * transport field is added to requests here.
 */
using Cyritia.Main.Server;
using System.Data;
using Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists;
using System.Net.Http;
using NodaTime;
using Cyritia.Main.Api.Model.Parameters;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
using NodaTime.Serialization.JsonNet;
using Newtonsoft.Json;
using Cyritia.Main.Utility;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    /// <summary>
    /// Server proxy class for zone product price
    /// </summary>
    public class ZoneProductPrice : CallerBase, IZoneProductPrice
    {
        /// <summary>
        /// The explicit cast throws InvalidCastException if the base holds another type, so it must
        /// match CreateServerReferenceInstance.
        /// </summary>
        private Server.Economy.PriceLists.ZoneProductPrice ServerReference
        {
            get { return (Server.Economy.PriceLists.ZoneProductPrice)this.UntypedServerReference; }
        }

        /// <summary>
        /// Built from this proxy's ConnectionSettings and CyritiaLogger. It is reached only in
        /// LocalCall branches.
        /// </summary>
        public override Server.DatabaseAccess CreateServerReferenceInstance()
        {
            return new Server.Economy.PriceLists.ZoneProductPrice(ConnectionSettings, CyritiaLogger);
        }

		/// <summary>
		/// CheckIfPriceCollectionIsUnconnected
		/// </summary>
		public bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id)
		{
			if(LocalCall)
			{
				return this.ServerReference.CheckIfPriceCollectionIsUnconnected(OFF_Id, PCC_Id);
			}
			return RestCall<bool>("/EconomyPriceListsZoneProductPrice/CheckIfPriceCollectionIsUnconnected/",new ZoneProductPriceCheckIfPriceCollectionIsUnconnectedParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id }, null);
		}

		/// <summary>
		/// CommitQuickSave
		/// </summary>
		public bool CommitQuickSave(int OFF_Id)
		{
			// Takes no PCC_Id or row id, so its scope is set by OFF_Id alone.
			if(LocalCall)
			{
				return this.ServerReference.CommitQuickSave(OFF_Id);
			}
			return RestCall<bool>("/EconomyPriceListsZoneProductPrice/CommitQuickSave/",new ZoneProductPriceCommitQuickSaveParameter { OFF_Id = OFF_Id }, null);
		}

		/// <summary>
		/// SaveQuick
		/// </summary>
		public int SaveQuick(int OFF_Id, int PZR_Id, int PCC_Id, int PRO_Id, int PZO_Id_From, int PZO_Id_To, int PZR_Quantity, bool PZR_Scale, decimal? PZR_Price)
		{
			// PZR_Price is nullable and is forwarded as is, so a null price reaches the server
			// unchanged on both paths. PZR_Quantity and the ids are all int, so positional mix-ups
			// compile silently.
			if(LocalCall)
			{
				return this.ServerReference.SaveQuick(OFF_Id, PZR_Id, PCC_Id, PRO_Id, PZO_Id_From, PZO_Id_To, PZR_Quantity, PZR_Scale, PZR_Price);
			}
			// The int result is whatever the server returns. This proxy does not interpret it.
			return RestCall<int>("/EconomyPriceListsZoneProductPrice/SaveQuick/",new ZoneProductPriceSaveQuickParameter { OFF_Id = OFF_Id, PZR_Id = PZR_Id, PCC_Id = PCC_Id, PRO_Id = PRO_Id, PZO_Id_From = PZO_Id_From, PZO_Id_To = PZO_Id_To, PZR_Quantity = PZR_Quantity, PZR_Scale = PZR_Scale, PZR_Price = PZR_Price }, null);
		}

		/// <summary>
		/// GetAllProducts
		/// </summary>
		public DataSet GetAllProducts(int OFF_Id, int PCC_Id)
		{
			if(LocalCall)
			{
				return this.ServerReference.GetAllProducts(OFF_Id, PCC_Id);
			}
			return RestCall<DataSet>("/EconomyPriceListsZoneProductPrice/GetAllProducts/",new ZoneProductPriceGetAllProductsParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id }, null);
		}

		/// <summary>
		/// GetAllPriceZones
		/// </summary>
		public DataSet GetAllPriceZones(int OFF_Id, int PCC_Id)
		{
			if(LocalCall)
			{
				return this.ServerReference.GetAllPriceZones(OFF_Id, PCC_Id);
			}
			return RestCall<DataSet>("/EconomyPriceListsZoneProductPrice/GetAllPriceZones/",new ZoneProductPriceGetAllPriceZonesParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id }, null);
		}

		/// <summary>
		/// GetAllPriceRows
		/// </summary>
		public DataSet GetAllPriceRows(int OFF_Id, int PCC_Id, int PRO_Id, int PZO_Id_From, bool PZR_Scale)
		{
			// Rows are filtered by PCC_Id, PRO_Id, PZO_Id_From and PZR_Scale. PZO_Id_To, which
			// SaveQuick accepts, is not part of this query.
			if(LocalCall)
			{
				return this.ServerReference.GetAllPriceRows(OFF_Id, PCC_Id, PRO_Id, PZO_Id_From, PZR_Scale);
			}
			return RestCall<DataSet>("/EconomyPriceListsZoneProductPrice/GetAllPriceRows/",new ZoneProductPriceGetAllPriceRowsParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id, PRO_Id = PRO_Id, PZO_Id_From = PZO_Id_From, PZR_Scale = PZR_Scale }, null);
		}

		/// <summary>
		/// Delete
		/// </summary>
		public bool Delete(int OFF_Id, int PZR_Id)
		{
			// Deletes by PZR_Id within OFF_Id. No PCC_Id is passed.
			if(LocalCall)
			{
				return this.ServerReference.Delete(OFF_Id, PZR_Id);
			}
			return RestCall<bool>("/EconomyPriceListsZoneProductPrice/Delete/",new ZoneProductPriceDeleteParameter { OFF_Id = OFF_Id, PZR_Id = PZR_Id }, null);
		}
    }
}
