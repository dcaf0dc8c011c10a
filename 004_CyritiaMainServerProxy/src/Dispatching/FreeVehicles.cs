/*
 * GetAllFreeVehicles sends OFF_Id to /DispatchingFreeVehicles/GetAllFreeVehicles/ through the
 * injected ICallerBase and returns the resulting DataSet untouched. Callers therefore read its
 * tables and columns exactly as RestCall delivers them.
 */
#region Using Directives
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.ServerProxy.Interfaces;
using System.Data;
#endregion
namespace Cyritia.Main.ServerProxy.Dispatching
{
    public class FreeVehicles : IFreeVehicles
    {
        private readonly ICallerBase _callerBase;

        public FreeVehicles(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public DataSet GetAllFreeVehicles(int OFF_Id)
        {
            return _callerBase.RestCall<DataSet>("/DispatchingFreeVehicles/GetAllFreeVehicles/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.FreeVehiclesGetAllFreeVehiclesParameter
                {
                    OFF_Id = OFF_Id
                });
        }
    }
}
