/*
 * Fetches the invoices for one OFF_Id and CUS_Id as a DataSet by passing both ids in an
 * InvoiceGetAllParameter to RestCall at "/WebCustomerInvoice/GetAll/".
 */
using Cyritia.Main.Api.Model.Parameters.Web.Customer;
using System.Data;
using Cyritia.Main.Server.Interfaces.Web.Customer;

namespace Cyritia.Main.ServerProxy.Web.Customer;

public class Invoice : IInvoice
{
    private readonly ICallerBase _callerBase;

    public Invoice(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public DataSet GetAll(int OFF_Id, int CUS_Id)
    {
        return _callerBase.RestCall<DataSet>("/WebCustomerInvoice/GetAll/", new InvoiceGetAllParameter()
        {
            OFF_Id = OFF_Id,
             CUS_Id = CUS_Id,
        });
    }
}
