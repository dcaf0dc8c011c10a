/*
 * Declares weight prices between a from and a to price zone for a PCC_Id and PVT_Id, shaped like
 * IZoneProductPrice but keyed by PZW_Id and weight in place of product and quantity.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists
{
    using System.Data;

    public interface IZoneWeightPrice
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id);

        bool CommitQuickSave(int OFF_Id);

        int SaveQuick(int OFF_Id, int PZW_Id, int PCC_Id, int PVT_Id, int PZO_Id_From, int PZO_Id_To, decimal PZW_Weight, bool PZW_Scale, decimal? PZW_Price);

        DataSet GetAllPriceVehicleTypes(int OFF_Id, int PCC_Id);

        DataSet GetAllPriceZones(int OFF_Id, int PCC_Id);

        /// <summary>
        /// Filters by PZO_Id_From and the scale flag but takes no PZO_Id_To.
        /// </summary>
        DataSet GetAllPriceRows(int OFF_Id, int PCC_Id, int PVT_Id, int PZO_Id_From, bool PZW_Scale);

        bool Delete(int OFF_Id, int PZW_Id);
    }
}
