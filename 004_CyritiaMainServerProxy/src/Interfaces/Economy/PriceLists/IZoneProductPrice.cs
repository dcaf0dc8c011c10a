/*
 * Declares product prices between a from and a to price zone, by quantity, for a PCC_Id: listing
 * products, zones and price rows, saving rows one at a time through SaveQuick, committing the
 * quick save and deleting by PZR_Id.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists
{
    using System.Data;

    public interface IZoneProductPrice
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id);

        /// <summary>
        /// Takes only OFF_Id, so it cannot be narrowed to a PCC_Id or a row through its arguments.
        /// </summary>
        bool CommitQuickSave(int OFF_Id);

        int SaveQuick(int OFF_Id, int PZR_Id, int PCC_Id, int PRO_Id, int PZO_Id_From, int PZO_Id_To, int PZR_Quantity, bool PZR_Scale, decimal? PZR_Price);

        DataSet GetAllProducts(int OFF_Id, int PCC_Id);

        DataSet GetAllPriceZones(int OFF_Id, int PCC_Id);

        DataSet GetAllPriceRows(int OFF_Id, int PCC_Id, int PRO_Id, int PZO_Id_From, bool PZR_Scale);

        bool Delete(int OFF_Id, int PZR_Id);
    }
}
