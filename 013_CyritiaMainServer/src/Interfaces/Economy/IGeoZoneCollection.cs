/*
 * Contract for GeoZoneCollection records per OFF_Id, combining GetNew, reads, Save, activation,
 * ordering, default marking and deletion with import and export helpers. Export and
 * import-matching data come back as DataSets keyed by GZC_Id, while import writes go through
 * SaveGeoZoneForImport and SaveImportedGeoZoneZipCode.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;
namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface IGeoZoneCollection
    {
        GeoZoneCollection GetNew(int OFF_Id);
        List<GeoZoneCollection> SetDefault(int OFF_Id, int GZC_Id);
        bool SetActive(int OFF_Id, int GZC_Id, bool GZC_Active);
        bool ChangeOrder(int OFF_Id, int GZC_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool CheckDelete(int OFF_Id, int GZC_Id);
        bool Delete(int OFF_Id, int GZC_Id);
        List<GeoZoneCollection> Search(int OFF_Id, bool activeOnly);
        GeoZoneCollection GetSingle(int OFF_Id, int GZC_Id);
        System.Data.DataSet GetZonesForImportMatching(int OFF_Id, int GZC_Id);
        System.Data.DataSet GetZoneExportData(int OFF_Id, int GZC_Id);
        int SaveGeoZoneForImport(int OFF_Id, int GZO_Id, int GZC_Id, string GZO_Name);
        bool SaveImportedGeoZoneZipCode(int OFF_Id, int GZO_Id, int GZC_Id, int COU_Id, string zipCode, string zipCity);
        /// <summary>
        /// Returns an int, the same type as the COU_Id parameter of SaveImportedGeoZoneZipCode.
        /// </summary>
        int GetCountryByName(int OFF_Id, string COU_Name);
        void Save(GeoZoneCollection mod);
    }
}
