/*
 * Fetches vehicle or employee positions for an office. Each method wraps OFF_Id in its own
 * parameter type, hands it to the shared ICallerBase and returns the list that call yields.
 */
using System.Collections.Generic;
using Cyritia.Main.Model.Api;
using Cyritia.Main.Server.Interfaces.Api;
using Cyritia.Main.Api.Model.Parameters.Api;

namespace Cyritia.Main.ServerProxy.Api {
    public class Positions : IPositions {
        private readonly ICallerBase _callerBase;

        public Positions(ICallerBase callerBase) {
            _callerBase = callerBase;
        }

        public List<PostionResource> GetVehiclePositions(int OFF_Id) {
            return _callerBase.RestCall<List<PostionResource>>("/ApiPositions/GetVehiclePositions/", new PositionsGetVehiclePositionsParameter
            {
OFF_Id = OFF_Id, 
            });
        }

        /// <summary>
        /// This has the same shape as GetVehiclePositions, and only the route and parameter class
        /// differ. Both results use the PostionResource type, spelled as it is declared.
        /// </summary>
        public List<PostionResource> GetEmployeePositions(int OFF_Id) {
            return _callerBase.RestCall<List<PostionResource>>("/ApiPositions/GetEmployeePositions/", new PositionsGetEmployeePositionsParameter
            {
OFF_Id = OFF_Id, 
            });
        }
    }
}
