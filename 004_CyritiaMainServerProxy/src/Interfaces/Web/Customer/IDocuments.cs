/*
 * Declares the transaction trio and one call returning a DataSet looked up by OFF_Id and a string
 * guid.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Web.Customer
{
    public interface IDocuments
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        
        DataSet GetDocument(int OFF_Id, string guid);
    }
}
