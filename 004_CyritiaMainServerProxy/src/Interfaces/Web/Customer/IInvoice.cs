/*
 * Declares the transaction trio and one call returning a DataSet for an OFF_Id and CUS_Id pair.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Web.Customer
{
    public interface IInvoice
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        
        DataSet GetAll(int OFF_Id, int CUS_Id);
    }
}
