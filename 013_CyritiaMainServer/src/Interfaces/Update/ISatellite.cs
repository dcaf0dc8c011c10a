/*
 * Declares the satellite-side calls, mostly keyed by OFF_Id and BPI_ComputerName: reading waiting
 * messages and installations, reporting a message's success and error text, and saving or deleting
 * installations.
 */
using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Update
{
    public interface ISatellite : ISoaService
    {
        DataSet GetWaitingMessages(int OFF_Id, string BPI_ComputerName);
        DataSet GetMessage(int OFF_Id, int BDM_Id);
        List<BinaryProgramInstallation> GetProgramInstallations(int OFF_Id, string BPI_ComputerName);
        bool UpdateMessage(int OFF_Id, int BDM_Id, bool BDM_Success, string BDM_ErrorMessage);
        int SaveProgramInstallation(int BPI_Id, int BPI_BDP_Id, string BPI_ComputerName, string BPI_Path);
        bool DeleteProgramInstallation(int BPI_Id);
    }
}
