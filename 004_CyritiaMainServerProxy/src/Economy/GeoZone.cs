/*
 * Proxy for geo zones. Each method passes its arguments, wrapped in a matching parameter object,
 * to ICallerBase.RestCall under /EconomyGeoZone/ and returns the typed result. Zones belong to a
 * collection, so Search and ChangeOrderAlphaTree take a GZC_Id, and GetAllZipCodes takes
 * GZO_GZC_Id next to the zone id. Nothing is cached; each call goes through the shared caller
 * field set at construction.
 */
using Cyritia.Main.Api.Model.Parameters.Economy;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Economy
{
    /// <summary>
    /// Because this class is also named GeoZone, the model types are always qualified with
    /// Cyritia.Main.Model.
    /// </summary>
    public class GeoZone : IEditorDataAccess, IGeoZone
    {
        private readonly ICallerBase _callerBase;

        public GeoZone(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }


        public Cyritia.Main.Model.GeoZone GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Cyritia.Main.Model.GeoZone>("/EconomyGeoZone/GetNew/", new GeoZoneGetNewParameter() { OFF_Id = OFF_Id });
        }
        public List<Cyritia.Main.Model.GeoZone> SetDefault(int OFF_Id, int GZO_Id)
        {
            return _callerBase.RestCall<List<Cyritia.Main.Model.GeoZone>>("/EconomyGeoZone/SetDefault/", new GeoZoneSetDefaultParameter() { OFF_Id = OFF_Id, GZO_Id = GZO_Id });
        }
        public bool SetActive(int OFF_Id, int GZO_Id, bool GZO_Active)
        {
            return _callerBase.RestCall<bool>("/EconomyGeoZone/SetActive/", new GeoZoneSetActiveParameter() { OFF_Id = OFF_Id, GZO_Id = GZO_Id, GZO_Active = GZO_Active });
        }
        public bool ChangeOrder(int OFF_Id, int GZO_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/EconomyGeoZone/ChangeOrder/", new GeoZoneChangeOrderParameter() { OFF_Id = OFF_Id, GZO_Id = GZO_Id, Up = Up });
        }
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/EconomyGeoZone/ChangeOrderAlpha/", new GeoZoneChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling });
        }
        /// <summary>
        /// Takes a collection id, GZC_Id, instead of a zone id, unlike ChangeOrderAlpha, which
        /// takes only OFF_Id and a direction flag.
        /// </summary>
        public bool ChangeOrderAlphaTree(int OFF_Id, int GZC_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyGeoZone/ChangeOrderAlphaTree/", new GeoZoneChangeOrderAlphaTreeParameter() { OFF_Id = OFF_Id, GZC_Id = GZC_Id });
        }
        public bool CheckDelete(int OFF_Id, int GZO_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyGeoZone/CheckDelete/", new GeoZoneCheckDeleteParameter() { OFF_Id = OFF_Id, GZO_Id = GZO_Id });
        }
        public bool Delete(int OFF_Id, int GZO_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyGeoZone/Delete/", new GeoZoneDeleteParameter() { OFF_Id = OFF_Id, GZO_Id = GZO_Id });
        }
        /// <summary>
        /// Search needs GZC_Id in addition to activeOnly, which the other Search methods in this
        /// namespace do not take.
        /// </summary>
        public List<Cyritia.Main.Model.GeoZone> Search(int OFF_Id, int GZC_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<Cyritia.Main.Model.GeoZone>>("/EconomyGeoZone/Search/", new GeoZoneSearchParameter() { OFF_Id = OFF_Id, GZC_Id = GZC_Id, activeOnly = activeOnly });
        }
        public Cyritia.Main.Model.GeoZone GetSingle(int OFF_Id, int GZO_Id)
        {
            return _callerBase.RestCall<Cyritia.Main.Model.GeoZone>("/EconomyGeoZone/GetSingle/", new GeoZoneGetSingleParameter() { OFF_Id = OFF_Id, GZO_Id = GZO_Id });
        }
        /// <summary>
        /// KeyWord and SearchMode are copied into the parameter object unchanged, including null or
        /// empty strings; no trimming or validation is done before the call.
        /// </summary>
        public List<Cyritia.Main.Model.GeoZoneZipCode> GetAllZipCodes(int OFF_Id, int GZO_Id, int GZO_GZC_Id, int COU_Id, string KeyWord, string SearchMode)
        {
            return _callerBase.RestCall<List<Cyritia.Main.Model.GeoZoneZipCode>>("/EconomyGeoZone/GetAllZipCodes/", new GeoZoneGetAllZipCodesParameter() { OFF_Id = OFF_Id, GZO_Id = GZO_Id, GZO_GZC_Id = GZO_GZC_Id, COU_Id = COU_Id, KeyWord = KeyWord, SearchMode = SearchMode });
        }
        public void Save(Cyritia.Main.Model.GeoZone mod)
        {
            // The result is discarded, so callers that need the stored zone must fetch it again,
            // for example through GetSingle.
            _callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/EconomyGeoZone/Save/", new GeoZoneSaveParameter() { mod = mod });
        }

    }
}
