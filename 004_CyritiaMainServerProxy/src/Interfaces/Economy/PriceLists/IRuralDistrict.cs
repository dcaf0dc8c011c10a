/*
 * Declares transaction control and calls on rows keyed by RDI_Id or grouped by SEL_Id, plus two
 * child lists, geo zones and zip codes, that each have their own save and delete. Reads return
 * DataSet; saves return int.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists 
{
    public interface IRuralDistrict
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        bool ChangeOrderAlpha(int OFF_Id, int ItemId);
        bool ChangeOrder(int OFF_Id, int RDI_Id, bool up);
        bool ChangeOrderDrag(int OFF_Id, int moveRDI_Id, int targetRDI_Id);
        bool CheckDelete(int OFF_Id, int RDI_Id);
        bool Delete(int OFF_Id, int RDI_Id);
        DataSet GetAll(int OFF_Id, int SEL_Id);
        DataSet GetAllSingle(int OFF_Id, int RDI_Id);
        bool SetActive(int OFF_Id, int RDI_Id, bool RDI_Active);
        bool SetDefault(int OFF_Id, int RDI_Id);
        bool SetName(int OFF_Id, int RDI_Id, string RDI_Name);
        int Copy(int OFF_Id, int RDI_Id, int SEL_Id_To);
        int Save(int OFF_Id, int RDI_Id, int SEL_Id, string RDI_Name, string RDI_Descr);
        DataSet GetSingle(int OFF_Id, int RDI_Id);
        DataSet GetAllGeoZones(int OFF_Id, int RDI_Id, int SEL_Id);
        /// <summary>
        /// SaveRuralDistrictGeoZone returns an int, and DeleteRuralDistrictGeoZone takes an RDG_Id
        /// rather than the RDI_Id and GZO_Id pair used to save.
        /// </summary>
        int SaveRuralDistrictGeoZone(int OFF_Id, int RDI_Id, int GZO_Id);
        bool DeleteRuralDistrictGeoZone(int OFF_Id, int RDG_Id);
        DataSet GetAllRuralDistrictZipCodes(int OFF_Id, int RDI_Id);
        /// <summary>
        /// Besides the ids, this search takes two free strings, KeyWord and SearchMode.
        /// </summary>
        DataSet GetAllZipCodes(int OFF_Id, int RDI_Id, int SEL_Id, int COU_Id, string KeyWord, string SearchMode);
        /// <summary>
        /// The zip-code pair is likewise asymmetric: save takes RDI_Id, COU_Id, zipCode and
        /// zipCity, and delete takes an RDZ_Id.
        /// </summary>
        int SaveRuralDistrictZipCode(int OFF_Id, int RDI_Id, int COU_Id, string zipCode, string zipCity);
        bool DeleteRuralDistrictZipCode(int OFF_Id, int RDZ_Id);
    }
}
