/*
 * Declares one dispatch action that sets a delivery's trip status to DEL_TST_Id and returns the
 * result as a DataContainer.
 */
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.ServerProxy.Interfaces.Dispatching
{
    public interface IDelivery
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataContainer SetTripStatus(int OFF_Id, int DEL_Id, int DEL_TST_Id);
    }
}
