/*
 * Reads and edits zone-based weight price rows for a price collection identified by PCC_Id, keyed
 * by vehicle type PVT_Id rather than product. Each call runs on the in-process server object when
 * LocalCall is true and otherwise goes through RestCall with a parameter object. The lookups
 * return DataSets. SaveQuick returns an int, and CommitQuickSave is scoped only by OFF_Id. No
 * state is kept between calls, so how saves and commits relate is decided by the server.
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
    /// Server proxy class for zone weight price
    /// </summary>
    public class ZoneWeightPrice : CallerBase, IZoneWeightPrice
    {
        /// <summary>
        /// The explicit cast throws InvalidCastException if the base holds another type, so it has
        /// to agree with CreateServerReferenceInstance.
        /// </summary>
        private Server.Economy.PriceLists.ZoneWeightPrice ServerReference
        {
            get { return (Server.Economy.PriceLists.ZoneWeightPrice)this.UntypedServerReference; }
        }

        /// <summary>
        /// Uses this proxy's ConnectionSettings and CyritiaLogger. Only LocalCall branches reach
        /// the object it builds.
        /// </summary>
        public override Server.DatabaseAccess CreateServerReferenceInstance()
        {
            return new Server.Economy.PriceLists.ZoneWeightPrice(ConnectionSettings, CyritiaLogger);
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
			return RestCall<bool>("/EconomyPriceListsZoneWeightPrice/CheckIfPriceCollectionIsUnconnected/",new ZoneWeightPriceCheckIfPriceCollectionIsUnconnectedParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id }, null);
		}

		/// <summary>
		/// CommitQuickSave
		/// </summary>
		public bool CommitQuickSave(int OFF_Id)
		{
			// Only OFF_Id is sent, with no PCC_Id or row id.
			if(LocalCall)
			{
				return this.ServerReference.CommitQuickSave(OFF_Id);
			}
			return RestCall<bool>("/EconomyPriceListsZoneWeightPrice/CommitQuickSave/",new ZoneWeightPriceCommitQuickSaveParameter { OFF_Id = OFF_Id }, null);
		}

		/// <summary>
		/// SaveQuick
		/// </summary>
		public int SaveQuick(int OFF_Id, int PZW_Id, int PCC_Id, int PVT_Id, int PZO_Id_From, int PZO_Id_To, decimal PZW_Weight, bool PZW_Scale, decimal? PZW_Price)
		{
			// PZW_Weight is a required decimal, while PZW_Price is nullable and forwarded as is,
			// so a null price reaches the server on both paths. The int ids can be swapped without
			// a compile error.
			if(LocalCall)
			{
				return this.ServerReference.SaveQuick(OFF_Id, PZW_Id, PCC_Id, PVT_Id, PZO_Id_From, PZO_Id_To, PZW_Weight, PZW_Scale, PZW_Price);
			}
			// The returned int comes straight from the server and is not checked here.
			return RestCall<int>("/EconomyPriceListsZoneWeightPrice/SaveQuick/",new ZoneWeightPriceSaveQuickParameter { OFF_Id = OFF_Id, PZW_Id = PZW_Id, PCC_Id = PCC_Id, PVT_Id = PVT_Id, PZO_Id_From = PZO_Id_From, PZO_Id_To = PZO_Id_To, PZW_Weight = PZW_Weight, PZW_Scale = PZW_Scale, PZW_Price = PZW_Price }, null);
		}

		/// <summary>
		/// GetAllPriceVehicleTypes
		/// </summary>
		public DataSet GetAllPriceVehicleTypes(int OFF_Id, int PCC_Id)
		{
			if(LocalCall)
			{
				return this.ServerReference.GetAllPriceVehicleTypes(OFF_Id, PCC_Id);
			}
			return RestCall<DataSet>("/EconomyPriceListsZoneWeightPrice/GetAllPriceVehicleTypes/",new ZoneWeightPriceGetAllPriceVehicleTypesParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id }, null);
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
			return RestCall<DataSet>("/EconomyPriceListsZoneWeightPrice/GetAllPriceZones/",new ZoneWeightPriceGetAllPriceZonesParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id }, null);
		}

		/// <summary>
		/// GetAllPriceRows
		/// </summary>
		public DataSet GetAllPriceRows(int OFF_Id, int PCC_Id, int PVT_Id, int PZO_Id_From, bool PZW_Scale)
		{
			// Rows are filtered by PCC_Id, PVT_Id, PZO_Id_From and PZW_Scale. PZO_Id_To and
			// PZW_Weight, which SaveQuick accepts, are not filters here.
			if(LocalCall)
			{
				return this.ServerReference.GetAllPriceRows(OFF_Id, PCC_Id, PVT_Id, PZO_Id_From, PZW_Scale);
			}
			return RestCall<DataSet>("/EconomyPriceListsZoneWeightPrice/GetAllPriceRows/",new ZoneWeightPriceGetAllPriceRowsParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id, PVT_Id = PVT_Id, PZO_Id_From = PZO_Id_From, PZW_Scale = PZW_Scale }, null);
		}

		/// <summary>
		/// Delete
		/// </summary>
		public bool Delete(int OFF_Id, int PZW_Id)
		{
			// Deletes by PZW_Id within OFF_Id. No PCC_Id is passed.
			if(LocalCall)
			{
				return this.ServerReference.Delete(OFF_Id, PZW_Id);
			}
			return RestCall<bool>("/EconomyPriceListsZoneWeightPrice/Delete/",new ZoneWeightPriceDeleteParameter { OFF_Id = OFF_Id, PZW_Id = PZW_Id }, null);
		}
    }
}
