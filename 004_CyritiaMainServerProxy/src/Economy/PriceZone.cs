/*
 * Forwards price zone operations to fixed routes under /EconomyPriceZone/. Each method packs its
 * arguments into one parameter object, calls RestCall<T> on the injected caller and returns the
 * result unchanged. Unlike the other type proxies, this one ties zones to a PZC_Id. That key
 * narrows Search, drives ChangeOrderAlphaTree and appears as PZO_PZC_Id in the zip code lookup.
 * The caller set in the constructor is the only shared state.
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
	/// Implements the shared editor interface and IPriceZone, so code holding either interface
	/// reaches these forwarding calls.
	/// </summary>
	public class PriceZone : Model.IEditorDataAccess, IPriceZone
	{
		/// <summary>
		/// Assigned once by the constructor and used by every method; it is the only state kept.
		/// </summary>
		private readonly ICallerBase _callerBase;

		/// <summary>
		/// No null check is made, so a null caller fails only when a method first uses it.
		/// </summary>
		public PriceZone(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

        public Model.PriceZone GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Model.PriceZone>("/EconomyPriceZone/GetNew/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceZoneGetNewParameter() { OFF_Id = OFF_Id });
        }

        /// <summary>
        /// Returns the List&lt;Model.PriceZone&gt; that RestCall yields rather than a bool.
        /// </summary>
        public List<Model.PriceZone> SetDefault(int OFF_Id, int PZO_Id)
        {
            return _callerBase.RestCall<List<Model.PriceZone>>("/EconomyPriceZone/SetDefault/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceZoneSetDefaultParameter() { OFF_Id = OFF_Id, PZO_Id = PZO_Id });
        }

        public bool SetActive(int OFF_Id, int PZO_Id, bool PZO_Active)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceZone/SetActive/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceZoneSetActiveParameter() { OFF_Id = OFF_Id, PZO_Id = PZO_Id, PZO_Active = PZO_Active });
        }

        public bool ChangeOrder(int OFF_Id, int PZO_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceZone/ChangeOrder/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceZoneChangeOrderParameter() { OFF_Id = OFF_Id, PZO_Id = PZO_Id, Up = Up });
        }

        /// <summary>
        /// falling is passed through unchanged, and this overload takes no PZC_Id, unlike
        /// ChangeOrderAlphaTree.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceZone/ChangeOrderAlpha/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceZoneChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling });
        }

        /// <summary>
        /// Takes a PZC_Id where ChangeOrderAlpha takes falling, so no direction is sent with this
        /// call.
        /// </summary>
        public bool ChangeOrderAlphaTree(int OFF_Id, int PZC_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceZone/ChangeOrderAlphaTree/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceZoneChangeOrderAlphaTreeParameter() { OFF_Id = OFF_Id, PZC_Id = PZC_Id });
        }

        /// <summary>
        /// Sends the same key pair as Delete to a separate route; Delete does not call it.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int PZO_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceZone/CheckDelete/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceZoneCheckDeleteParameter() { OFF_Id = OFF_Id, PZO_Id = PZO_Id });
        }

        public bool Delete(int OFF_Id, int PZO_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyPriceZone/Delete/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceZoneDeleteParameter() { OFF_Id = OFF_Id, PZO_Id = PZO_Id });
        }

        /// <summary>
        /// Search is narrowed by PZC_Id as well as activeOnly; for example (1, 4, true) sends
        /// OFF_Id 1, PZC_Id 4 and activeOnly true.
        /// </summary>
        public List<Model.PriceZone> Search(int OFF_Id, int PZC_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<Model.PriceZone>>("/EconomyPriceZone/Search/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceZoneSearchParameter() { OFF_Id = OFF_Id, PZC_Id = PZC_Id, activeOnly = activeOnly });
        }

        public Model.PriceZone GetSingle(int OFF_Id, int PZO_Id)
        {
            return _callerBase.RestCall<Model.PriceZone>("/EconomyPriceZone/GetSingle/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceZoneGetSingleParameter() { OFF_Id = OFF_Id, PZO_Id = PZO_Id });
        }

        /// <summary>
        /// All six arguments go into the parameter as given, including KeyWord and SearchMode. A
        /// null or empty string is forwarded untouched, because no validation happens here.
        /// </summary>
        public List<Model.PriceZoneZipCode> GetAllZipCodes(int OFF_Id, int PZO_Id, int PZO_PZC_Id, int COU_Id, string KeyWord, string SearchMode)
        {
            return _callerBase.RestCall<List<Model.PriceZoneZipCode>>("/EconomyPriceZone/GetAllZipCodes/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceZoneGetAllZipCodesParameter() { OFF_Id = OFF_Id, PZO_Id = PZO_Id, PZO_PZC_Id = PZO_PZC_Id, COU_Id = COU_Id, KeyWord = KeyWord, SearchMode = SearchMode });
        }

        /// <summary>
        /// The NoResult returned by RestCall is dropped, so nothing is reported back to the caller.
        /// </summary>
        public void Save(Model.PriceZone mod)
        {
            _callerBase.RestCall<NoResult>("/EconomyPriceZone/Save/", new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.PriceZoneSaveParameter() { mod = mod });
        }


    }
}
