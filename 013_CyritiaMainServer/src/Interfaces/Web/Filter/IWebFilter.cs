/*
 * Declares reading and saving a WebFilterSetting per OFF_Id; Save returns an int.
 */
using Cyritia.Main.Model.Web.Filter;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Web.Filter
{
    public interface IWebFilter : ISoaService
    {
        DataSet GetFilter(int OFF_Id, WebFilterSetting filterSetting);
        int Save(int OFF_Id, WebFilterSetting filterSetting);
    }
}
