/*
 * Declares GetAll, returning a DataSet for one OFF_Id and CUS_Id.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Web.Customer
{
    public interface IInvoice : ISoaService
    {
        DataSet GetAll(int OFF_Id, int CUS_Id);
    }
}
