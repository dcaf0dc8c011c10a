/*
 * Declares the maintenance of calculations by PCC_Id within a PCO_Id collection. It has two copy
 * calls: Copy targets another PCO_Id and Copy2 another PLI_Id, and both report a bool.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists
{
    public interface IPriceCollectionCalculation
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        bool ChangeOrderAlpha(int OFF_Id, int x);

        bool ChangeOrder(int OFF_Id, int PCC_Id, bool up);

        bool CheckDelete(int OFF_Id, int PCC_Id);

        bool Delete(int OFF_Id, int PCC_Id);

        DataSet GetAll(int OFF_Id, int PCO_Id);

        DataSet GetAllSingle(int OFF_Id, int PCC_Id);

        bool SetActive(int OFF_Id, int PCC_Id, bool PCC_Active);

        bool SetDefault(int OFF_Id, int PCC_Id);

        bool SetName(int OFF_Id, int PCC_Id, string PCC_Name);

        bool Copy(int OFF_Id, int PCC_Id, int PCO_Id_To);

        bool Copy2(int OFF_Id, int PCC_Id, int PLI_Id_To);
    }
}
