/*
 * Contract for RuralDistrict records per OFF_Id, keyed by RDI_Id, plus a zip code lookup returning
 * RuralDistrictZipCode models.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface IRuralDistrict
    {
        RuralDistrict GetNew(int OFF_Id);
        /// <summary>
        /// SetDefault returns a list of districts.
        /// </summary>
        List<RuralDistrict> SetDefault(int OFF_Id, int RDI_Id);
        bool SetActive(int OFF_Id, int RDI_Id, bool RDI_Active);
        bool ChangeOrder(int OFF_Id, int RDI_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool CheckDelete(int OFF_Id, int RDI_Id);
        bool Delete(int OFF_Id, int RDI_Id);
        List<RuralDistrict> Search(int OFF_Id, bool activeOnly);
        RuralDistrict GetSingle(int OFF_Id, int RDI_Id);
        /// <summary>
        /// Filters by RDI_Id, SEL_Id, country id, a KeyWord string and a SearchMode string.
        /// </summary>
        List<RuralDistrictZipCode> GetAllZipCodes(int OFF_Id, int RDI_Id, int SEL_Id, int COU_Id, string KeyWord, string SearchMode);
        void Save(RuralDistrict mod);
    }
}
