/*
 * Forwards the satellite-side update operations to routes under "/UpdateSatellite/". Each method
 * builds a matching parameter object from its arguments, passes it with the route to the injected
 * caller's RestCall, and returns the result typed as declared. Like the main-service proxy, it
 * keeps no state beyond that caller reference and catches no exceptions.
 */
using System.Collections.Generic;
using Cyritia.Main.Api.Model.Parameters.Update;
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Server.Interfaces.Update;

namespace Cyritia.Main.ServerProxy.Update
{
    public class Satellite : ISatellite
    {
        /// <summary>
        /// The single shared collaborator, assigned in the constructor with no null check.
        /// </summary>
        private readonly ICallerBase _callerBase;
        public Satellite(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public System.Data.DataSet GetWaitingMessages(int OFF_Id, string BPI_ComputerName)
        {
            return _callerBase.RestCall<System.Data.DataSet>(
            "/UpdateSatellite/GetWaitingMessages/",
            new SatelliteGetWaitingMessagesParameter{
            OFF_Id = OFF_Id,
            BPI_ComputerName = BPI_ComputerName});
        }

        public System.Data.DataSet GetMessage(int OFF_Id, int BDM_Id)
        {
            return _callerBase.RestCall<System.Data.DataSet>(
            "/UpdateSatellite/GetMessage/",
            new SatelliteGetMessageParameter{
            OFF_Id = OFF_Id,
            BDM_Id = BDM_Id});
        }

        public List<Cyritia.Main.Model.BinaryProgramInstallation> GetProgramInstallations(int OFF_Id, string BPI_ComputerName)
        {
            return _callerBase.RestCall<List<Cyritia.Main.Model.BinaryProgramInstallation>>(
            "/UpdateSatellite/GetProgramInstallations/",
            new SatelliteGetProgramInstallationsParameter{
            OFF_Id = OFF_Id,
            BPI_ComputerName = BPI_ComputerName});
        }

        /// <summary>
        /// The success flag and the error text travel together, so a caller reporting success still
        /// sends whatever BDM_ErrorMessage it passes, null included.
        /// </summary>
        public bool UpdateMessage(int OFF_Id, int BDM_Id, bool BDM_Success, string BDM_ErrorMessage)
        {
            return _callerBase.RestCall<bool>(
            "/UpdateSatellite/UpdateMessage/",
            new SatelliteUpdateMessageParameter{
            OFF_Id = OFF_Id,
            BDM_Id = BDM_Id,
            BDM_Success = BDM_Success,
            BDM_ErrorMessage = BDM_ErrorMessage});
        }

        /// <summary>
        /// BPI_Id is sent along with the other fields. The int returned is the server's answer,
        /// passed back uninterpreted.
        /// </summary>
        public int SaveProgramInstallation(int BPI_Id, int BPI_BDP_Id, string BPI_ComputerName, string BPI_Path)
        {
            return _callerBase.RestCall<int>(
            "/UpdateSatellite/SaveProgramInstallation/",
            new SatelliteSaveProgramInstallationParameter{
            BPI_Id = BPI_Id,
            BPI_BDP_Id = BPI_BDP_Id,
            BPI_ComputerName = BPI_ComputerName,
            BPI_Path = BPI_Path});
        }

        /// <summary>
        /// Only the installation id is sent. The boolean reply is the only result returned.
        /// </summary>
        public bool DeleteProgramInstallation(int BPI_Id)
        {
            return _callerBase.RestCall<bool>(
            "/UpdateSatellite/DeleteProgramInstallation/",
            new SatelliteDeleteProgramInstallationParameter{
            BPI_Id = BPI_Id});
        }

    }
}
