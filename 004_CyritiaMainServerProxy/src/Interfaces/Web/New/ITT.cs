/*
 * Keyword search within one office that returns a DataSet, next to the transaction methods.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Web.New
{
    public interface ITT
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataSet Search(int OFF_Id, string keyWord);
    }
}
