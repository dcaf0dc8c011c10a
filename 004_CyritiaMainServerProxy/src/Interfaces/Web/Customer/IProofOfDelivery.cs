/*
 * Declares the transaction trio and two proof-of-delivery reads for a CUS_Id, both returning
 * DataSet.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Web.Customer
{
    public interface IProofOfDelivery
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        
        DataSet GetSingle(int OFF_Id, int CUS_Id, int POD_Id);
        /// <summary>
        /// FromDate and ToDate are non-nullable and are written as System.DateTime, since the file
        /// imports only System.Data.
        /// </summary>
        DataSet SearchForPod(int OFF_Id, int CUS_Id, System.DateTime FromDate, System.DateTime ToDate, string projectNumber, string freightBill);
    }
}
