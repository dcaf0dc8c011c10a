/*
 * Looks up customer data for a telephone number within an office, either by calling the in-process
 * server Lookup when LocalCall is true or by sending the office id and number to a REST route.
 */
using System.Data;

using Cyritia.Main.Server;
using Cyritia.Main.Api.Model.Parameters.CTI;
using Cyritia.Main.ServerProxy.Interfaces.CTI;

namespace Cyritia.Main.ServerProxy.CTI
{
    public class Lookup : CallerBase, ILookup
    {
        /// <summary>
        /// Casts the base class's untyped server object to the concrete server type; if it holds
        /// any other type, the first local call throws InvalidCastException.
        /// </summary>
        private Cyritia.Main.Server.CTI.Lookup ServerReference => (Cyritia.Main.Server.CTI.Lookup)UntypedServerReference;

        public override DatabaseAccess CreateServerReferenceInstance()
        {
            return new Cyritia.Main.Server.CTI.Lookup(ConnectionSettings, CyritiaLogger);
        }

        public DataSet GetCustomerByTelephoneNumber(int OFF_Id, string number)
        {
            if (LocalCall)
            {
                return ServerReference.GetCustomerByTelephoneNumber(OFF_Id, number);
            }
            else
            {
                return RestCall<DataSet>(
                    "/CTILookup/GetCustomerByTelephoneNumber/",
                    new LookupGetCustomerByTelephoneNumberParameter()
                    {
                        OFF_Id = OFF_Id,
                        number = number
                    }
                );
            }
        }
    }
}
