/*
 * Fetches a document as a DataSet by passing OFF_Id and the guid string to RestCall at
 * "/WebCustomerDocuments/GetDocument/". The guid stays a string and is neither parsed nor checked
 * here.
 */
using Cyritia.Main.Api.Model.Parameters.Web.Customer;
using System.Data;
using Cyritia.Main.Server.Interfaces.Web.Customer;

namespace Cyritia.Main.ServerProxy.Web.Customer;

public class Documents : IDocuments
{
    private readonly ICallerBase _callerBase;

    public Documents(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public DataSet GetDocument(int OFF_Id, string guid)
    {
        return _callerBase.RestCall<DataSet>("/WebCustomerDocuments/GetDocument/", new DocumentsGetDocumentParameter()
        {
            OFF_Id = OFF_Id,
             guid = guid,
        });
    }
}
