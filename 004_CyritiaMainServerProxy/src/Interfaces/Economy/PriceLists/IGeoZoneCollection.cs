/*
 * Declares geo zone collection maintenance, with collections listed per SEL_Id. It also declares
 * the calls a zone export or import uses: export data, the zones to match against, saving an
 * imported zone and its zip codes, and country lookups.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists
{
    public interface IGeoZoneCollection
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        bool SetName(int OFF_Id, int GZC_Id, string GZC_Name);
        DataSet GetAllSingle(int OFF_Id, int GZC_Id);
        DataSet GetSingle(int OFF_Id, int GZC_Id);

        //Export/Import GeoZones
        DataSet GetZonesForImportMatching(int OFF_Id, int GZC_Id);
        DataSet GetZoneExportData(int OFF_Id, int GZC_Id);
        int SaveGeoZoneForImport(int OFF_Id, int GZO_Id, int GZC_Id, string GZO_Name);
        bool SaveImportedGeoZoneZipCode(int OFF_Id, int GZO_Id, int GZC_Id, int COU_Id, string zipCode, string zipCity);
        /// <summary>
        /// Both lookups turn a string into an int, while SaveImportedGeoZoneZipCode takes its
        /// country as an int COU_Id; a name and a code are two routes to that value.
        /// </summary>
        int GetCountryByName(int OFF_Id, string COU_Name);
        int GetCountryByCode(int OFF_Id, string COU_Code);

        int Save(int OFF_Id, int GZC_Id, int SEL_Id, string GZC_Name);
        bool CheckDelete(int OFF_Id, int GZC_Id);
        bool Delete(int OFF_Id, int GZC_Id);
        bool ChangeOrderAlpha(int OFF_Id, int ItemId);
        bool ChangeOrder(int OFF_Id, int GZC_Id, bool Up);
        bool SetActive(int OFF_Id, int GZC_Id, bool GZC_Active);
        bool SetDefault(int OFF_Id, int GZC_Id);
        /// <summary>
        /// Copy takes one GZC_Id and a SEL_Id_To and returns an int, while CopyRoot takes a source
        /// SEL_Id and a target SEL_Id and returns only a bool.
        /// </summary>
        int Copy(int OFF_Id, int GZC_Id, int SEL_Id_To);
        DataSet GetAll(int OFF_Id, int SEL_Id);
        bool CopyRoot(int OFF_Id, int SEL_Id_From, int SEL_Id_To);
        bool ChangeOrderDrag(int OFF_Id, int GZC_Id_Move, int GZC_Id_Target);
    }
}
