/*
 * Declares transaction control, a PCC_Id check, a price read and a Save that pairs PCC_Id with
 * HUB_Id.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists 
{
    public interface ISpecificPrice
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id);
        DataSet GetPrices(int OFF_Id, int PCC_Id);

        /// <summary>
        /// PSP_Price is typed object, so the compiler does not restrict what value is passed.
        /// </summary>
        int Save(int OFF_Id, int PCC_Id, int HUB_Id, object PSP_Price);
    }
}
