/*
 * Declares price rows set by weight and distance for a PCC_Id and PVT_Id: listing vehicle types,
 * weights, intervals and price rows, saving one row and deleting. The Scale flag is an argument of
 * every row, weight and interval read and of Delete and Save.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists
{
    using System.Data;

    public interface IWeightKilometerPrice
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id);

        DataSet GetAllPriceVehicleTypes(int OFF_Id, int PCC_Id);

        DataSet GetAllPriceRows(int OFF_Id, int PCC_Id, int PVT_Id, bool Scale, decimal PWP_Distance);

        DataSet GetAllWeights(int OFF_Id, int PCC_Id, int PVT_Id, bool Scale);

        DataSet GetAllIntervals(int OFF_Id, int PCC_Id, int PVT_Id, bool Scale);

        /// <summary>
        /// Takes no row id, only PCC_Id, PVT_Id and Scale, so it cannot pick out a single row by
        /// id.
        /// </summary>
        bool Delete(int OFF_Id, int PCC_Id, int PVT_Id, bool Scale);

        int Save(int OFF_Id, int PCC_Id, int PVT_Id, bool Scale, decimal? PWP_Price, decimal? PWP_PriceResource, decimal PWP_Weight, decimal PWP_distance);
    }
}
