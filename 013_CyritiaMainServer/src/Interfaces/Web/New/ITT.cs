/*
 * Declares Search, which takes OFF_Id and a keyword and returns a DataSet.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Web.New
{
    public interface ITT : ISoaService
    {

        DataSet Search(int OFF_Id, string keyWord);
    }
}
