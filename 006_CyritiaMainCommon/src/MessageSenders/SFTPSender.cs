using System.Text;
using Renci.SshNet;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.MessageSenders;

/// <summary>
/// Uploads one payload over SFTP, the SSH counterpart of FtpSender.Upload: the file goes into the
/// upload folder and, when a target folder is set, is then moved there. Login uses the private key
/// when one is given, otherwise the password.
/// </summary>
public class SFTPSender
{
    protected readonly ICyritiaLogger _cyritiaLogger;
    private readonly byte[] _data;
    private readonly string _url;
    private readonly string _userName;
    private readonly string _password;
    private readonly string _fileName;
    private readonly string _uploadFolder;
    private readonly string _uploadTargetFolder;
    private readonly string _sshPrivateKey;
    private readonly string _sshPrivateKeyPassword;

    public SFTPSender(ICyritiaLogger cyritiaLogger, byte[] data, string url, string userName, string password, string fileName, string uploadFolder,
        string uploadTargetFolder = "", string sshPrivateKey = "", string sshPrivateKeyPassword = "")
    {
        _cyritiaLogger = cyritiaLogger;
        _data = data;
        _url = url;
        _userName = userName;
        _password = password;
        _fileName = fileName;
        _uploadFolder = uploadFolder;
        _uploadTargetFolder = uploadTargetFolder;
        _sshPrivateKey = sshPrivateKey;
        _sshPrivateKeyPassword = sshPrivateKeyPassword;
    }

    /// <summary>
    /// Returns null on success, otherwise an error text; an empty file name is replaced by a fresh
    /// GUID as in FtpSender.
    /// </summary>
    public string Upload()
    {
        var file = string.IsNullOrEmpty(_fileName) ? Guid.NewGuid().ToString() : _fileName;
        try
        {
            using var client = new SftpClient(CreateConnectionInfo());
            client.Connect();
            var filePath = _uploadFolder.Trim('/') + '/' + file;
            using (var stream = new MemoryStream(_data))
            {
                client.UploadFile(stream, filePath, true);
            }
            if (!string.IsNullOrEmpty(_uploadTargetFolder))
            {
                client.RenameFile(filePath, _uploadTargetFolder.Trim('/') + '/' + file);
            }
            client.Disconnect();
            return null;
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex);
            return ex.ToString();
        }
    }

    private ConnectionInfo CreateConnectionInfo()
    {
        var url = _url.TrimEnd('/');
        var uri = new Uri(url.Contains("://") ? url : "sftp://" + url);
        // A URL with no explicit port falls back to 22, the standard SSH port.
        var port = uri.Port > 0 ? uri.Port : 22;
        AuthenticationMethod method = string.IsNullOrEmpty(_sshPrivateKey)
            ? new PasswordAuthenticationMethod(_userName, _password)
            : new PrivateKeyAuthenticationMethod(_userName,
                new PrivateKeyFile(new MemoryStream(Encoding.UTF8.GetBytes(_sshPrivateKey)), string.IsNullOrEmpty(_sshPrivateKeyPassword) ? null : _sshPrivateKeyPassword));
        return new ConnectionInfo(uri.Host, port, _userName, method);
    }
}
