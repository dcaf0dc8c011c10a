/*
 * Proxies fetching, saving and deleting message groups through the injected ICallerBase. The
 * Model. prefix on the group type keeps it apart from this class, which has the same simple name.
 * GetSingle returns the fetched model. Save and Delete request a NoResult and discard the value,
 * so callers learn of a failure only if RestCall throws.
 */
#region Using Directives
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.ServerProxy.Interfaces;
#endregion
namespace Cyritia.Main.ServerProxy.Dispatching
{
    public class FreeTextMessageGroup : IFreeTextMessageGroup
    {
        private readonly ICallerBase _callerBase;

        public FreeTextMessageGroup(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public Model.FreeTextMessageGroup GetSingle(int OFF_Id, int FMG_Id)
        {
            return _callerBase.RestCall<Model.FreeTextMessageGroup>("/DispatchingFreeTextMessageGroup/GetSingle/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.FreeTextMessageGroupGetSingleParameter
                {
                    OFF_Id = OFF_Id, FMG_Id = FMG_Id
                });
        }

        /// <summary>
        /// Only the model is sent here, with no separate OFF_Id, unlike GetSingle and Delete.
        /// </summary>
        public void Save(Model.FreeTextMessageGroup mod)
        {
            _callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/DispatchingFreeTextMessageGroup/Save/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.FreeTextMessageGroupSaveParameter
                {
                    mod = mod
                });
        }

        public void Delete(int OFF_Id, int FMG_Id)
        {
            _callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/DispatchingFreeTextMessageGroup/Delete/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.FreeTextMessageGroupDeleteParameter
                {
                    OFF_Id = OFF_Id, FMG_Id = FMG_Id
                });
        }
    }
}
