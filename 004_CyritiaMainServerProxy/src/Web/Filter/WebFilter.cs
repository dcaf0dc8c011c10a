/*
 * Loads and saves a WebFilterSetting for one OFF_Id through RestCall under "/WebFilterWebFilter/".
 * The doubled name comes from the Filter folder plus the WebFilter class. GetFilter returns a
 * DataSet, Save an int, and the setting object is passed as given.
 */
using Cyritia.Main.Api.Model.Parameters.Web.Filter;
using Cyritia.Main.Model.Web.Filter;
using System.Data;
using Cyritia.Main.Server.Interfaces.Web.Filter;

namespace Cyritia.Main.ServerProxy.Web.Filter;

public class WebFilter : IWebFilter
{
    private readonly ICallerBase _callerBase;

    public WebFilter(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public DataSet GetFilter(int OFF_Id, WebFilterSetting filterSetting)
    {
        return _callerBase.RestCall<DataSet>("/WebFilterWebFilter/GetFilter/", new WebFilterGetFilterParameter()
        {
            OFF_Id = OFF_Id,
             filterSetting = filterSetting,
        });
    }

    public int Save(int OFF_Id, WebFilterSetting filterSetting)
    {
        return _callerBase.RestCall<int>("/WebFilterWebFilter/Save/", new WebFilterSaveParameter()
        {
            OFF_Id = OFF_Id,
             filterSetting = filterSetting,
        });
    }
}
