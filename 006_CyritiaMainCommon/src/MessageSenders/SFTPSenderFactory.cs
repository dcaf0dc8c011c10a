/*
 * Creates a new SFTPSender on each call, passing its own injected logger along with the caller's
 * data, destination and credentials. The target folder and SSH key arguments default to empty
 * strings.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.MessageSenders;

public class SFTPSenderFactory : ISFTPSenderFactory
{
    private readonly ICyritiaLogger _cyritiaLogger;

    public SFTPSenderFactory(ICyritiaLogger cyritiaLogger)
    {
        _cyritiaLogger = cyritiaLogger;
    }

    public SFTPSender Create(byte[] data, string url, string userName, string password, string fileName, string uploadFolder, string uploadTargetFolder = "", string sshPrivateKey = "", string sshPrivateKeyPassword = "")
    {
        return new SFTPSender(_cyritiaLogger, data, url, userName, password, fileName, uploadFolder, uploadTargetFolder, sshPrivateKey, sshPrivateKeyPassword);
    }
}
