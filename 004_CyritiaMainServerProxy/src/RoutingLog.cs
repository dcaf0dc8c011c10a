/*
 * Passes routing log storage, lookup and search to the server as REST calls under "/RoutingLog/",
 * each wrapping its arguments in a parameter object.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters;
using Cyritia.Main.Server.Interfaces;

using Cyritia.Main.Model;
namespace Cyritia.Main.ServerProxy;

public class RoutingLog : IRoutingLog
{
    private readonly ICallerBase _callerBase;
    public RoutingLog(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public void Save(Cyritia.Main.Model.RoutingLog? model)
    {
        // A null model is passed on unchanged, and the reply is typed NoResult and dropped.
        _callerBase.RestCall<NoResult>("/RoutingLog/Save/", new RoutingLogSaveParameter() { model = model });
    }

    public Cyritia.Main.Model.RoutingLog? GetRoutingLog(int OFF_Id, int ROL_Id)
    {
        return _callerBase.RestCall<Cyritia.Main.Model.RoutingLog?>("/RoutingLog/GetRoutingLog/", new RoutingLogGetRoutingLogParameter() { OFF_Id = OFF_Id, ROL_Id = ROL_Id });
    }

    public List<Cyritia.Main.Model.RoutingLog> Search(int OFF_Id, int VHC_Id, int EMP_Id, bool? ROL_Manual, bool? ROL_IsMulti, DateTime from, DateTime to)
    {
        // The two nullable flags are sent as given, so a null can reach the server apart from true
        // or false; the date range goes with them.
        return _callerBase.RestCall<List<Cyritia.Main.Model.RoutingLog>>("/RoutingLog/Search/", new RoutingLogSearchParameter() { OFF_Id = OFF_Id, VHC_Id = VHC_Id, EMP_Id = EMP_Id, ROL_Manual = ROL_Manual, ROL_IsMulti = ROL_IsMulti, from = from, to = to });
    }
}
