/*
 * Returns all invoices for CUS_Id within OFF_Id as the DataSet from a single stored procedure
 * call, under the WebOrder/Customer access tag.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Web.Customer;
using System.Data;

namespace Cyritia.Main.Server.Web.Customer;

public class Invoice(IDatabaseAccess databaseAccess) : IInvoice, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public DataSet GetAll(int OFF_Id, int CUS_Id)
        => _databaseAccess.ExecuteDataSet("k2_inetc_inv_get_all",
                "OFF_Id", OFF_Id,
                "CUS_Id", CUS_Id);
}
