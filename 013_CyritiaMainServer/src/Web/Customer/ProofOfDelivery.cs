/*
 * Reads proof-of-delivery records for the customer portal. GetSingle fetches one by POD_Id for
 * OFF_Id and CUS_Id. SearchForPod filters by CRE_Id, a date range, project number and freight
 * bill. Both return the stored procedure's DataSet unchanged.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Web.Customer;
using System.Data;

namespace Cyritia.Main.Server.Web.Customer;

public class ProofOfDelivery(IDatabaseAccess databaseAccess) : IProofOfDelivery, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public DataSet GetSingle(int OFF_Id, int CUS_Id, int POD_Id)
        => _databaseAccess.ExecuteDataSet("k2_inetc_pod_get_single",
        "OFF_Id", OFF_Id,
        "CUS_Id", CUS_Id,
        "POD_Id", POD_Id);

    /// <summary>
    /// The dates and both strings are forwarded as given. The lower-case projectNumber and
    /// freightBill arguments bind to the ProjectNumber and FreightBill procedure parameters.
    /// </summary>
    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public DataSet SearchForPod(int OFF_Id, int CUS_Id, int CRE_Id, DateTime FromDate, DateTime ToDate, string projectNumber, string freightBill)
        => _databaseAccess.ExecuteDataSet("k2_inet_pod_search",
                "OFF_Id", OFF_Id,
                "CUS_Id", CUS_Id,
                "CRE_Id", CRE_Id,
                "FromDate", FromDate,
                "ToDate", ToDate,
                "ProjectNumber", projectNumber,
                "FreightBill", freightBill);
}
