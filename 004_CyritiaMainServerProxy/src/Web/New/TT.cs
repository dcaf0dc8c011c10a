/*
 * Passes a keyword search to the injected caller under the /WebNewTT/Search/ route, sending OFF_Id
 * and keyWord in a parameter object and returning the resulting DataSet.
 */
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Web.New;
using Cyritia.Main.Api.Model.Parameters.Web.New;
using System.Data;

namespace Cyritia.Main.ServerProxy.Web.New
{
    public class TT : ITT
    {
        private readonly ICallerBase _callerBase;

        public TT(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public System.Data.DataSet Search(int OFF_Id, string keyWord)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebNewTT/Search/", new TTSearchParameter() { OFF_Id = OFF_Id, keyWord = keyWord });
        }
    }
}
