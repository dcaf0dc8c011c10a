/*
 * Reads proof-of-delivery data as DataSets through RestCall under "/WebCustomerProofOfDelivery/".
 * It fetches either one record by POD_Id or a search by date range, project number and freight
 * bill.
 */
using Cyritia.Main.Api.Model.Parameters.Web.Customer;
using System.Data;
using Cyritia.Main.Server.Interfaces.Web.Customer;

namespace Cyritia.Main.ServerProxy.Web.Customer;

public class ProofOfDelivery : IProofOfDelivery
{
    private readonly ICallerBase _callerBase;

    public ProofOfDelivery(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public DataSet GetSingle(int OFF_Id, int CUS_Id, int POD_Id)
    {
        return _callerBase.RestCall<DataSet>("/WebCustomerProofOfDelivery/GetSingle/", new ProofOfDeliveryGetSingleParameter()
        {
            OFF_Id = OFF_Id,
             CUS_Id = CUS_Id,
             POD_Id = POD_Id,
        });
    }

    /// <summary>
    /// FromDate and ToDate are non-nullable and not checked for order here. projectNumber and
    /// freightBill are sent as given, null included.
    /// </summary>
    public DataSet SearchForPod(int OFF_Id, int CUS_Id, int CRE_Id, DateTime FromDate, DateTime ToDate, string projectNumber, string freightBill)
    {
        return _callerBase.RestCall<DataSet>("/WebCustomerProofOfDelivery/SearchForPod/", new ProofOfDeliverySearchForPodParameter()
        {
            OFF_Id = OFF_Id,
             CUS_Id = CUS_Id,
             CRE_Id = CRE_Id,
             FromDate = FromDate,
             ToDate = ToDate,
             projectNumber = projectNumber,
             freightBill = freightBill,
        });
    }
}
