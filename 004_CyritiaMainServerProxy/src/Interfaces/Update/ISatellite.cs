/*
 * Declares server-proxy calls for waiting binary data messages and program installations, scoped
 * by OFF_Id and a computer name string where relevant.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Update
{
    public interface ISatellite
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        
        DataSet GetWaitingMessages(int OFF_Id, string BPI_ComputerName);
        DataSet GetMessage(int OFF_Id, int BDM_Id);
        /// <summary>
        /// GetProgramInstallations returns a typed List of BinaryProgramInstallation, while the
        /// other reads return DataSet.
        /// </summary>
        List<BinaryProgramInstallation> GetProgramInstallations(int OFF_Id, string BPI_ComputerName);
        DataSet GetAllPrograms(int OFF_Id);
        bool UpdateMessage(int OFF_Id, int BDM_Id, bool BDM_Success, string BDM_ErrorMessage);
        /// <summary>
        /// SaveProgramInstallation takes a BPI_Id and also returns an int.
        /// </summary>
        int SaveProgramInstallation(int BPI_Id, int BPI_BDP_Id, string BPI_ComputerName, string BPI_Path);
        bool DeleteProgramInstallation(int BPI_Id);
    }
}
