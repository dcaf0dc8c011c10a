/*
 * Declares weight price rows keyed by PTA_Id: saving and deleting rows, listing vehicle types,
 * tariffs and price rows, and checking whether a PCC_Id is unconnected. Every method past the
 * transaction calls takes OFF_Id first.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists
{
    using System.Data;

    public interface ITariffWeightPrice
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id);

        /// <summary>
        /// PTA_Price is nullable, so a row can be saved with no price; the same scale flag is a
        /// filter argument of GetAllPriceRows.
        /// </summary>
        int Save(
               int OFF_Id,
               int PTA_Id,
               int PCC_Id,
               int PVT_Id,
               int TAR_Id,
               decimal PTA_Weight,
               bool PTA_Scale,
               decimal? PTA_Price);


        DataSet GetAllPriceVehicleTypes(int OFF_Id, int PCO_Id);

        DataSet GetAllTariffs(int OFF_Id, int PCC_Id);

        DataSet GetAllPriceRows(int OFF_Id, int PCC_Id, int PVT_Id, bool PTA_Scale);

        bool Delete(int OFF_Id, int PTA_Id);
    }
}
