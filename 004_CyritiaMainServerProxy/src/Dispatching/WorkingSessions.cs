/*
 * Forwards two single-session reads to RestCall on the injected caller. Each builds a request from
 * OFF_Id and WSE_Id, sends it to "/DispatchingWorkingSessions/<MethodName>/" with null, and
 * returns a DataContainer. The class holds only the caller, so the two methods are independent.
 */
using System.Buffers;
using Cyritia.Main.Api.Model.Parameters;
using Cyritia.Main.Api.Model.Parameters.Dispatching;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Server.Interfaces.Dispatching;

namespace Cyritia.Main.ServerProxy.Dispatching
{
    public class WorkingSessions
         : IWorkingSessions
    {
        private readonly ICallerBase _callerBase;

        public WorkingSessions(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Sends only the two ids, with no other options in the request.
        /// </summary>
        public DataContainer GetSingle(int OFF_Id, int WSE_Id)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingWorkingSessions/GetSingle/", new WorkingSessionsGetSingleParameter
            {
                OFF_Id = OFF_Id, WSE_Id = WSE_Id
            }, null);
        }

        /// <summary>
        /// It takes the same two ids as GetSingle but uses a different route and parameter type, so
        /// the two are not interchangeable even though their arguments match.
        /// </summary>
        public DataContainer GetSingleAndCreateDriverMessage(int OFF_Id, int WSE_Id)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingWorkingSessions/GetSingleAndCreateDriverMessage/", new WorkingSessionsGetSingleAndCreateDriverMessageParameter
            {
                OFF_Id = OFF_Id, WSE_Id = WSE_Id
            }, null);
        }
    }
}
