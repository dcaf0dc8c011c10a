/*
 * Declares transaction control and weight-row calls keyed by PCC_Id, RDI_Id or PRW_Id, with reads
 * as DataSet.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists 
{
    public interface IRuralDistrictWeightPrice
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id);

        /// <summary>
        /// PRW_Weight is a required decimal, but PRW_Price is decimal? and may be null. Save takes
        /// PRW_Id as well, and Delete is keyed by that same PRW_Id.
        /// </summary>
        int Save(int OFF_Id, int PRW_Id, int PCC_Id, int RDI_Id, decimal PRW_Weight, bool PRW_Scale, decimal? PRW_Price);

        DataSet GetAllRuralDistricts(int OFF_Id, int PCO_Id);
        DataSet GetAllPriceRows(int OFF_Id, int PCC_Id, bool PRW_Scale);
        bool Delete(int OFF_Id, int PRW_Id);
    }
}
