/*
 * Declares a lookup that returns customer data as a DataSet for a telephone number within one
 * office.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.CTI
{
    public interface ILookup
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        DataSet GetCustomerByTelephoneNumber(int OFF_Id, string number);
    }
}
