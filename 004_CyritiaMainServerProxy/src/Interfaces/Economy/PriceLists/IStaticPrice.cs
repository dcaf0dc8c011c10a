/*
 * Declares transaction control, a PCC_Id check, a single price read and a Save keyed by PCC_Id
 * alone.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists 
{
    public interface IStaticPrice
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id);
        DataSet GetPrice(int OFF_Id, int PCC_Id);

        /// <summary>
        /// PFP_Price is a required decimal, while PFP_PriceResource is decimal? and may be null.
        /// </summary>
        int Save(int OFF_Id, int PCC_Id, decimal PFP_Price, decimal? PFP_PriceResource);
    }
}
