/*
 * Declares prices between pairs of price zones for a PCC_Id: listing vehicle types and zones,
 * reading one-way and two-way price sets, and saving one price per call.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists
{
    using System.Data;

    public interface IZonePrice
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id);

        /// <summary>
        /// PZP_Price is typed object, so any value or null compiles here.
        /// </summary>
        int Save(int OFF_Id, int PCC_Id, int PVT_Id, int PZO_Id_From, int PZO_Id_To, object PZP_Price);

        DataSet GetAllPriceVehicleTypes(int OFF_Id, int PCC_Id);

        DataSet GetAllPriceZones(int OFF_Id, int PCC_Id);

        DataSet GetTwoWayPrices(int OFF_Id, int PCC_Id);

        DataSet GetOneWayPrices(int OFF_Id, int PCC_Id);
    }
}
