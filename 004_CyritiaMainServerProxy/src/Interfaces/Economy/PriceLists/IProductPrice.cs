/*
 * Declares transaction control and price-row calls keyed by PCC_Id, PCO_Id or PPR_Id, with reads
 * as DataSet.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists 
{
    public interface IProductPrice
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id);
        DataSet GetAllPriceRows(int OFF_Id, int PCC_Id, bool Scale);
        DataSet GetAllProducts(int OFF_Id, int PCO_Id);

        /// <summary>
        /// Save keys a row by PCC_Id and PRO_Id, with an int PPR_Quantity and a nullable PPR_Price.
        /// It returns an int, while Delete takes that row's PPR_Id.
        /// </summary>
        int Save(int OFF_Id, int PCC_Id, int PRO_Id, int PPR_Quantity, bool PPR_Scale, decimal? PPR_Price);
        bool Delete(int OFF_Id, int PPR_Id);
    }
}
