/*
 * Forwards one user query: it wraps OFF_Id in a UserGetSystemUsersParameter and sends it with the
 * route "/DispatchingUser/GetSystemUsers/" and null through RestCall on the injected caller, then
 * returns the result as a DataSet.
 */
using System.Buffers;
using System.Data;
using Cyritia.Main.Api.Model.Parameters;
using Cyritia.Main.Api.Model.Parameters.Dispatching;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Server.Interfaces.Dispatching;

namespace Cyritia.Main.ServerProxy.Dispatching
{
    public class User
         : IUser
    {
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// Every call dereferences this stored caller, so it must be non-null.
        /// </summary>
        public User(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public DataSet GetSystemUsers(int OFF_Id)
        {
            return _callerBase.RestCall<DataSet>("/DispatchingUser/GetSystemUsers/", new UserGetSystemUsersParameter
            {
                OFF_Id = OFF_Id
            }, null);
        }
    }
}
