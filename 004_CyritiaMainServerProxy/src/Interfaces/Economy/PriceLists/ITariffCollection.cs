/*
 * Declares operations on tariff collections keyed by TCO_Id: transaction calls, delete checks,
 * listing by SEL_Id, flag and name updates, reordering and saving. It also covers lookups of
 * tariffs, price zone collections, price zones and tariff zone combinations. After the transaction
 * calls, every method takes OFF_Id first.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists
{
    using System.Data;

    public interface ITariffCollection
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        bool CheckDelete(int OFF_Id, int TCO_Id);

        bool Delete(int OFF_Id, int TCO_Id);

        DataSet GetAll(int OFF_Id, int SEL_Id);

        DataSet GetAllSingle(int OFF_Id, int TCO_Id);

        bool SetActive(int OFF_Id, int TCO_Id, bool TCO_Active);

        bool SetDefault(int OFF_Id, int TCO_Id);

        bool SetName(int OFF_Id, int TCO_Id, string TCO_Name);

        bool ChangeOrderAlpha(int OFF_Id, int ItemId);

        bool ChangeOrder(int OFF_Id, int TCO_Id, bool up);

        DataSet GetSingle(int OFF_Id, int TCO_Id);

        int Save(
            int OFF_Id,
            int TCO_Id,
            int SEL_Id,
            string TCO_Name,
            string TCO_Descr);

        /// <summary>
        /// Takes a TCO_Id, a from-zone and a to-zone PZO_Id and a TAR_Id, and returns only a bool,
        /// so no id of a stored row comes back to the caller.
        /// </summary>
        bool SaveTariffZoneCombination(
            int OFF_Id,
            int TCO_Id,
            int PZO_Id_From,
            int PZO_Id_To,
            int TAR_Id);

        DataSet GetAllTariffCombinations(int OFF_Id, int TCO_Id);

        /// <summary>
        /// Adds a PZC_Id and a PZO_Id_From to the TCO_Id that GetAllTariffCombinations takes.
        /// </summary>
        DataSet GetAllTariffCombinationsZone(int OFF_Id, int TCO_Id, int PZC_Id, int PZO_Id_From);

        DataSet GetAllTariffs(int OFF_Id, int TCO_Id);

        DataSet GetAllPriceZoneCollections(int OFF_Id, int SEL_Id);

        DataSet GetAllPriceZones(int OFF_Id, int SEL_Id);
    }
}
