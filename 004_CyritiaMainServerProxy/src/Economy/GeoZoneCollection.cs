/*
 * Proxy for geo zone collections. Besides the usual record calls, it covers import and export:
 * import matching and export data come back as DataSets, and single zones, zip codes and country
 * lookups go through their own routes. Every method forwards its arguments in a parameter object
 * to ICallerBase.RestCall under /EconomyGeoZoneCollection/ and returns the typed result. The int
 * results of SaveGeoZoneForImport and GetCountryByName have the same types as the GZO_Id and
 * COU_Id arguments of SaveImportedGeoZoneZipCode, but nothing here links them, so any import
 * sequence is up to the caller.
 */
using Cyritia.Main.Api.Model.Parameters.Economy;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.ServerProxy.Economy
{
    /// <summary>
    /// The model shares this class's name, so it is written as Cyritia.Main.Model.GeoZoneCollection
    /// wherever it appears.
    /// </summary>
    public class GeoZoneCollection : IEditorDataAccess, IGeoZoneCollection
    {
        /// <summary>
        /// The only state; because it is readonly and nothing else is stored, calls on one instance
        /// do not affect each other here.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public GeoZoneCollection(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }


        public Cyritia.Main.Model.GeoZoneCollection GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Cyritia.Main.Model.GeoZoneCollection>("/EconomyGeoZoneCollection/GetNew/", new GeoZoneCollectionGetNewParameter() { OFF_Id = OFF_Id });
        }
        public List<Cyritia.Main.Model.GeoZoneCollection> SetDefault(int OFF_Id, int GZC_Id)
        {
            return _callerBase.RestCall<List<Cyritia.Main.Model.GeoZoneCollection>>("/EconomyGeoZoneCollection/SetDefault/", new GeoZoneCollectionSetDefaultParameter() { OFF_Id = OFF_Id, GZC_Id = GZC_Id });
        }
        public bool SetActive(int OFF_Id, int GZC_Id, bool GZC_Active)
        {
            return _callerBase.RestCall<bool>("/EconomyGeoZoneCollection/SetActive/", new GeoZoneCollectionSetActiveParameter() { OFF_Id = OFF_Id, GZC_Id = GZC_Id, GZC_Active = GZC_Active });
        }
        public bool ChangeOrder(int OFF_Id, int GZC_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/EconomyGeoZoneCollection/ChangeOrder/", new GeoZoneCollectionChangeOrderParameter() { OFF_Id = OFF_Id, GZC_Id = GZC_Id, Up = Up });
        }
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/EconomyGeoZoneCollection/ChangeOrderAlpha/", new GeoZoneCollectionChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling });
        }
        public bool CheckDelete(int OFF_Id, int GZC_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyGeoZoneCollection/CheckDelete/", new GeoZoneCollectionCheckDeleteParameter() { OFF_Id = OFF_Id, GZC_Id = GZC_Id });
        }
        public bool Delete(int OFF_Id, int GZC_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyGeoZoneCollection/Delete/", new GeoZoneCollectionDeleteParameter() { OFF_Id = OFF_Id, GZC_Id = GZC_Id });
        }
        public List<Cyritia.Main.Model.GeoZoneCollection> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<Cyritia.Main.Model.GeoZoneCollection>>("/EconomyGeoZoneCollection/Search/", new GeoZoneCollectionSearchParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly });
        }
        public Cyritia.Main.Model.GeoZoneCollection GetSingle(int OFF_Id, int GZC_Id)
        {
            return _callerBase.RestCall<Cyritia.Main.Model.GeoZoneCollection>("/EconomyGeoZoneCollection/GetSingle/", new GeoZoneCollectionGetSingleParameter() { OFF_Id = OFF_Id, GZC_Id = GZC_Id });
        }
        /// <summary>
        /// Both DataSet methods take the same OFF_Id and GZC_Id pair and differ only in route and
        /// parameter type; their table layout is defined behind RestCall.
        /// </summary>
        public DataSet GetZonesForImportMatching(int OFF_Id, int GZC_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomyGeoZoneCollection/GetZonesForImportMatching/", new GeoZoneCollectionGetZonesForImportMatchingParameter() { OFF_Id = OFF_Id, GZC_Id = GZC_Id });
        }
        public DataSet GetZoneExportData(int OFF_Id, int GZC_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomyGeoZoneCollection/GetZoneExportData/", new GeoZoneCollectionGetZoneExportDataParameter() { OFF_Id = OFF_Id, GZC_Id = GZC_Id });
        }
        /// <summary>
        /// The int returned is passed back unchanged from RestCall, and GZO_Name is sent as given,
        /// with null or empty strings not rejected here.
        /// </summary>
        public int SaveGeoZoneForImport(int OFF_Id, int GZO_Id, int GZC_Id, string GZO_Name)
        {
            return _callerBase.RestCall<int>("/EconomyGeoZoneCollection/SaveGeoZoneForImport/", new GeoZoneCollectionSaveGeoZoneForImportParameter() { OFF_Id = OFF_Id, GZO_Id = GZO_Id, GZC_Id = GZC_Id, GZO_Name = GZO_Name });
        }
        /// <summary>
        /// zipCode and zipCity go out as plain strings without trimming or format checks, and the
        /// bool result is returned as received.
        /// </summary>
        public bool SaveImportedGeoZoneZipCode(int OFF_Id, int GZO_Id, int GZC_Id, int COU_Id, string zipCode, string zipCity)
        {
            return _callerBase.RestCall<bool>("/EconomyGeoZoneCollection/SaveImportedGeoZoneZipCode/", new GeoZoneCollectionSaveImportedGeoZoneZipCodeParameter() { OFF_Id = OFF_Id, GZO_Id = GZO_Id, GZC_Id = GZC_Id, COU_Id = COU_Id, zipCode = zipCode, zipCity = zipCity });
        }
        /// <summary>
        /// Resolves a country name to an int through a remote call every time; with no cache here,
        /// looking up the same name twice makes two calls.
        /// </summary>
        public int GetCountryByName(int OFF_Id, string COU_Name)
        {
            return _callerBase.RestCall<int>("/EconomyGeoZoneCollection/GetCountryByName/", new GeoZoneCollectionGetCountryByNameParameter() { OFF_Id = OFF_Id, COU_Name = COU_Name });
        }
        public void Save(Cyritia.Main.Model.GeoZoneCollection mod)
        {
            // Sends only the model, without OFF_Id, and ignores the NoResult reply.
            _callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/EconomyGeoZoneCollection/Save/", new GeoZoneCollectionSaveParameter() { mod = mod });
        }

    }
}
