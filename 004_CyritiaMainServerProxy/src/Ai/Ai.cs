/*
 * Looks up customer data by office id and email by passing both to the injected caller on the
 * "/AiAi/LookupCustomerByEmail/" route and returning its DataSet unchanged.
 */
using System.Data;
using Cyritia.Main.Server.Interfaces.Ai;
using Cyritia.Main.Api.Model.Parameters.Ai;

namespace Cyritia.Main.ServerProxy.Ai {
    public class Ai : IAi {
        private readonly ICallerBase _callerBase;

        public Ai(ICallerBase callerBase) {
            _callerBase = callerBase;
        }

        public DataSet LookupCustomerByEmail(int OFF_Id, string Email) {
            return _callerBase.RestCall<DataSet>("/AiAi/LookupCustomerByEmail/", new AiLookupCustomerByEmailParameter
            {
OFF_Id = OFF_Id, Email = Email, 
            });
        }
    }
}
