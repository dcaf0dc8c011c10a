/*
 * Forwards price zone collection operations to fixed routes under /EconomyPriceZoneCollection/.
 * Each method builds one parameter object from its arguments, calls RestCall<T> on the injected
 * caller and returns that result unchanged. Alongside create, read, search, activate, reorder and
 * delete, SyncGeoZones links a collection to a GZC_Id. The only shared state is the caller stored
 * by the constructor, and no method calls another.
 */
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy;
using System.Collections.Generic;


namespace Cyritia.Main.ServerProxy.Economy
{
	/// <summary>
	/// Implements the shared editor interface and IPriceZoneCollection, so either interface can be
	/// backed by these forwarding calls.
	/// </summary>
	public class PriceZoneCollection : Model.IEditorDataAccess, IPriceZoneCollection
	{
		/// <summary>
		/// Set once in the constructor and read by every method; all collection calls pass through
		/// it.
		/// </summary>
		private readonly ICallerBase _callerBase;

		/// <summary>
		/// Keeps the caller without a null check, so a null value surfaces only at the first call.
		/// </summary>
		public PriceZoneCollection(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

        public Model.PriceZoneCollection GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Model.PriceZoneCollection>("/EconomyPriceZoneCollection/GetNew/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceZoneCollectionGetNewParameter() { OFF_Id = OFF_Id });
        }

        /// <summary>
        /// Returns the List&lt;Model.PriceZoneCollection&gt; that RestCall yields, unlike the bool
        /// returned by SetActive.
        /// </summary>
        public List<Model.PriceZoneCollection> SetDefault(int OFF_Id, int PZC_Id)
        {
            return _callerBase.RestCall<List<Model.PriceZoneCollection>>("/EconomyPriceZoneCollection/SetDefault/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceZoneCollectionSetDefaultParameter() { OFF_Id = OFF_Id, PZC_Id = PZC_Id });
        }

        public bool SetActive(int OFF_Id, int PZC_Id, bool PZC_Active)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceZoneCollection/SetActive/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceZoneCollectionSetActiveParameter() { OFF_Id = OFF_Id, PZC_Id = PZC_Id, PZC_Active = PZC_Active });
        }

        /// <summary>
        /// Up is forwarded unchanged; for example ChangeOrder(1, 6, false) sends OFF_Id 1, PZC_Id 6
        /// and Up false.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int PZC_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceZoneCollection/ChangeOrder/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceZoneCollectionChangeOrderParameter() { OFF_Id = OFF_Id, PZC_Id = PZC_Id, Up = Up });
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceZoneCollection/ChangeOrderAlpha/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceZoneCollectionChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling });
        }
        /// <summary>
        /// Uses the same OFF_Id and PZC_Id pair as Delete but its own route; Delete does not invoke
        /// it.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int PZC_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceZoneCollection/CheckDelete/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceZoneCollectionCheckDeleteParameter() { OFF_Id = OFF_Id, PZC_Id = PZC_Id });
        }

        public bool Delete(int OFF_Id, int PZC_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceZoneCollection/Delete/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceZoneCollectionDeleteParameter() { OFF_Id = OFF_Id, PZC_Id = PZC_Id });
        }

        /// <summary>
        /// activeOnly is copied as given, and nothing is filtered in this class.
        /// </summary>
        public List<Model.PriceZoneCollection> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<Model.PriceZoneCollection>>("/EconomyPriceZoneCollection/Search/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceZoneCollectionSearchParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly });
        }

        public Model.PriceZoneCollection GetSingle(int OFF_Id, int PZC_Id)
        {
            return _callerBase.RestCall<Model.PriceZoneCollection>("/EconomyPriceZoneCollection/GetSingle/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceZoneCollectionGetSingleParameter() { OFF_Id = OFF_Id, PZC_Id = PZC_Id });
        }

        /// <summary>
        /// Sends PZC_Id and GZC_Id together as given; for example (1, 6, 12) sends OFF_Id 1, PZC_Id
        /// 6 and GZC_Id 12 and returns the bool from RestCall.
        /// </summary>
        public bool SyncGeoZones(int OFF_Id, int PZC_Id, int GZC_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceZoneCollection/SyncGeoZones/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceZoneCollectionSyncGeoZonesParameter() { OFF_Id = OFF_Id, PZC_Id = PZC_Id, GZC_Id = GZC_Id });
        }

        /// <summary>
        /// The NoResult from RestCall is discarded, so Save returns nothing to its caller.
        /// </summary>
        public void Save(Model.PriceZoneCollection mod)
        {
            _callerBase.RestCall<NoResult>("/EconomyPriceZoneCollection/Save/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceZoneCollectionSaveParameter() { mod = mod });
        }


    }
}
