/*
 * Fetches a document by its guid string through k2_inetc_doc_get and returns the procedure's
 * DataSet to the customer web layer under the WebOrder/Customer access tag.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Web.Customer;
using System.Data;

namespace Cyritia.Main.Server.Web.Customer;

public class Documents(IDatabaseAccess databaseAccess) : IDocuments, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public DataSet GetDocument(int OFF_Id, string guid)
        => _databaseAccess.ExecuteDataSet("k2_inetc_doc_get", "Guid", guid);
}
