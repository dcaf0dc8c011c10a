/*
 * Declares two DataContainer reads of one working session by OFF_Id and WSE_Id; the second is
 * named as also creating a driver message.
 */
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.ServerProxy.Interfaces.Dispatching
{
    public interface IWorkingSessions
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataContainer GetSingle(int OFF_Id, int WSE_Id);
        DataContainer GetSingleAndCreateDriverMessage(int OFF_Id, int WSE_Id);
    }

}
