/*
 * Declares one bool check on whether the correction given by DCO_Id can be deleted.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Orders
{
    public interface ICorrection
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        bool CheckDelete(int OFF_Id, int DCO_Id);
    }
}
