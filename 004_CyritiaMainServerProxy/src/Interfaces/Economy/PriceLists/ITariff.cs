/*
 * Declares tariff operations: transaction calls, delete checks and deletion, DataSet lookups,
 * active, default and name updates, reordering and saving. After the three transaction calls,
 * every method takes OFF_Id as its first argument, and GetAll and Save also take a TCO_Id.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists
{
    using System.Data;

    public interface ITariff
    {
        bool BeginTransaction();

        bool CommitTransaction();

        /// <summary>
        /// Unlike BeginTransaction and CommitTransaction, this returns void, so a caller learns
        /// nothing about the rollback's outcome from its return value.
        /// </summary>
        void RollbackTransaction();

        bool CheckDelete(int OFF_Id, int TAR_Id);

        bool Delete(int OFF_Id, int TAR_Id);

        DataSet GetAll(int OFF_Id, int TCO_Id);

        DataSet GetAllSingle(int OFF_Id, int TAR_Id);

        bool SetActive(int OFF_Id, int TAR_Id, bool TAR_Active);

        bool SetDefault(int OFF_Id, int TAR_Id);

        bool SetName(int OFF_Id, int TAR_Id, string TAR_Name);

        bool ChangeOrderAlpha(int OFF_Id, int x);

        bool ChangeOrder(int OFF_Id, int TAR_Id, bool up);

        DataSet GetSingle(int OFF_Id, int TAR_Id);

        int Save(int OFF_Id, int TAR_Id, int TCO_Id, string TAR_Name, string TAR_Code, string TAR_Descr);
    }
}
