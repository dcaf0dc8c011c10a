/*
 * Creates an SFTPSender for one data upload; the target folder and the SSH key fields are
 * optional.
 */
namespace Cyritia.Main.Common.MessageSenders
{
    public interface ISFTPSenderFactory
    {
        SFTPSender Create(byte[] data, string url, string userName, string password, string fileName, string uploadFolder,
            string uploadTargetFolder = "", string sshPrivateKey = "", string sshPrivateKeyPassword = "");
    }
}
