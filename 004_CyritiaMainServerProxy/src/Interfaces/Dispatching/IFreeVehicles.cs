/*
 * Declares one read that returns all free vehicles of an office as a DataSet, alongside the
 * transaction members.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Dispatching
{
    public interface IFreeVehicles
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataSet GetAllFreeVehicles(int OFF_Id);
    }
}
