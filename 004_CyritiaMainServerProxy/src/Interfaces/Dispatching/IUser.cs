/*
 * Declares one query, GetSystemUsers, which returns a DataSet for a single OFF_Id, behind the
 * usual transaction trio.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Dispatching
{
    public interface IUser
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataSet GetSystemUsers(int OFF_Id);
    }

}
