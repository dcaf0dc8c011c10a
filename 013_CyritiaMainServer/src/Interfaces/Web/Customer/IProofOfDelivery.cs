/*
 * Declares proof-of-delivery lookups for a customer, either by POD_Id or by date range with
 * project number and freight bill.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Web.Customer
{
    public interface IProofOfDelivery : ISoaService
    {
        DataSet GetSingle(int OFF_Id, int CUS_Id, int POD_Id);
        DataSet SearchForPod(int OFF_Id, int CUS_Id, int CRE_Id, DateTime FromDate, DateTime ToDate, string projectNumber, string freightBill);
    }
}
