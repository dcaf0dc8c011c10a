/*
 * Declares GetDocument, taking OFF_Id and a guid as a string.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Web.Customer
{
    public interface IDocuments : ISoaService
    {
        DataSet GetDocument(int OFF_Id, string guid);
    }
}
