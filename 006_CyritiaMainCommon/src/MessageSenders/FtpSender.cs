/*
 * Wraps FluentFTP so callers can list, download, upload, move, rename and delete remote files,
 * after first filling the public fields with the connection and folder settings. Each operation
 * builds its own client in CreateFtpClient from those fields, connects, does one job and disposes
 * the client. Each public operation calls a private attempt method and calls it once more when the
 * first result means failure: null for listing and downloading, a non-null message for upload and
 * move, and false for delete. Upload can move the finished file to a target folder, and
 * AddExtension can rename it afterwards.
 */
using FluentFTP;
using FluentFTP.Client.BaseClient;
using Cyritia.Main.Utility;
using System;
using System.Net.Security;
using System.Text;
namespace Cyritia.Main.Common.MessageSenders
{
    public class FtpSender
    {
        /// <summary>
        /// Attempt methods log exceptions here and turn them into null, false or message results
        /// instead of rethrowing.
        /// </summary>
        protected readonly ICyritiaLogger _cyritiaLogger;
        public string URL = null;
        /// <summary>
        /// Upload writes to this folder; leading and trailing slashes are trimmed before a remote
        /// path is built.
        /// </summary>
        public string UploadFolder = null;
        /// <summary>
        /// When not empty, Upload moves each uploaded file here; AddExtension also looks for the
        /// file here.
        /// </summary>
        public string UploadTargetFolder = null;
        /// <summary>
        /// Suffix that AddExtension appends to the uploaded file's full path.
        /// </summary>
        public string UploadTargetExtension = null;
        public bool UseActiveFtp = false;
        public bool UseSecureFtp = false;
        public string DownloadFolder = null;
        public string UserName = null;
        public string Password = null;
        /// <summary>
        /// Encoding name or identifier passed to Encoding.GetEncoding to turn downloaded bytes into
        /// text.
        /// </summary>
        public string CodePage = null;
        /// <summary>
        /// An empty value makes Upload use a new GUID as the remote name, but AddExtension always
        /// uses this field as it stands.
        /// </summary>
        public string FileName = null;
        /// <summary>
        /// Bytes that Upload sends, set directly or through LoadFileToData.
        /// </summary>
        public byte[] Data = null;

        public FtpSender(ICyritiaLogger cyritiaLogger)
        {
            _cyritiaLogger = cyritiaLogger;
        }

        /// <summary>
        /// Returns an unconnected client, or null after logging if the URL cannot be parsed; every
        /// caller checks for null before Connect.
        /// </summary>
        private FtpClient CreateFtpClient()
        {
            try
            {
                var uri = new Uri(GetUrl());

                int port = uri.IsDefaultPort ? 21 : uri.Port;
                var ftpClient = new FtpClient(uri.Host, UserName, Password, port);

                // Active mode lets FluentFTP choose the active variant; otherwise the client uses
                // extended passive mode.
                ftpClient.Config.DataConnectionType = UseActiveFtp ? FtpDataConnectionType.AutoActive : FtpDataConnectionType.PASVEX;
                // Path sanitizing stays on only while none of the three folder settings contains
                // ".."; a single ".." in any of them turns it off for this client.
                ftpClient.Config.SanitizeTraversal = !(UploadFolder?.Contains("..") == true)
                && !(UploadTargetFolder?.Contains("..") == true)
                && !(DownloadFolder?.Contains("..") == true);

                if (UseSecureFtp)
                {
                    ftpClient.Config.EncryptionMode = FtpEncryptionMode.Explicit;
                    // With explicit TLS, the server certificate is accepted only when the platform
                    // reports no SSL policy errors.
                    ftpClient.ValidateCertificate += new FtpSslValidation(delegate (BaseFtpClient control, FtpSslValidationEventArgs e)
                    {
                        e.Accept = e.PolicyErrors == SslPolicyErrors.None;
                    });
                }
                else
                {
                    ftpClient.Config.EncryptionMode = FtpEncryptionMode.None;
                }

                return ftpClient;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return null;
            }
        }
        private string GetUrl()
        {
            var url = URL.TrimEnd('/');
            if (!url.StartsWith("ftp://"))
            {
                url = "ftp://" + url;
            }
            return url;
        }
        /// <summary>
        /// Retries only when the first listing returns null; the second result is returned even if
        /// it is null too.
        /// </summary>
        public string[] GetFiles()
        {
            var files = GetFilesAttempt();
            return files ?? GetFilesAttempt();
        }
        private string[] GetFilesAttempt()
        {
            try
            {
                using (var ftpClient = CreateFtpClient())
                {
                    if (ftpClient == null)
                    {
                        return null;
                    }
                    ftpClient.Connect();

                    // Listing entries are reduced to bare file names, so "in/a.xml" becomes
                    // "a.xml", ready to pass to Download or DeleteFile.
                    return Array.ConvertAll(ftpClient.GetNameListing(DownloadFolder.Trim('/')), System.IO.Path.GetFileName);
                }
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return null;
            }
        }
        /// <summary>
        /// A null result triggers one retry; the "Error getting client" text is not null, so it is
        /// returned without a retry.
        /// </summary>
        public string Download(string name)
        {
            var processResult = DownloadAttempt(name);
            return processResult ?? DownloadAttempt(name);

        }
        private string DownloadAttempt(string name)
        {
            try
            {
                // With DownloadFolder "/in/" and name "a.txt", the remote path is "in/a.txt".
                var filePath = DownloadFolder.Trim('/') + '/' + name;
                using (var ftpClient = CreateFtpClient())
                {
                    if (ftpClient == null)
                    {
                        return "Error getting client";
                    }
                    ftpClient.Connect();

                    // Offset 0 reads the whole file; a false result returns null, which lets
                    // Download retry.
                    if (ftpClient.DownloadBytes(out var dataArray, filePath, 0))
                    {
                        return Encoding.GetEncoding(CodePage).GetString(dataArray);
                    }
                    else
                    {
                        return null;
                    }
                }

            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return null;
            }
        }
        /// <summary>
        /// Reads the whole local file into Data for the next Upload; I/O exceptions are not caught
        /// here.
        /// </summary>
        public void LoadFileToData(string filePath)
        {
            Data = System.IO.File.ReadAllBytes(filePath);
        }

        public string Upload()
        {
            // The name is chosen once, so a retry and the later move both use the same remote
            // name.
            var file = FileName.Length == 0 ? Guid.NewGuid().ToString() : FileName;
            var processResult = UploadAttempt(file);
            // UploadAttempt returns null on success, so the second attempt runs only after a
            // failure.
            if (processResult != null)
            {
                processResult = UploadAttempt(file);
            }

            // The move runs only after a successful upload, and its message becomes the result.
            if (processResult == null && UploadTargetFolder != "")
            {
                var fromPath = UploadFolder.Trim('/') + '/' + file;
                var toPath = UploadTargetFolder.Trim('/') + '/' + file;
                processResult = MoveFile(fromPath, toPath);
            }
            return processResult;
        }
        public string AddExtension()
        {
            // Renames the file in whichever folder Upload left it, the target folder if one is
            // set; the new path is the old path plus the extension, so the file stays in its
            // folder.
            var fromPath = UploadTargetFolder != "" ? UploadTargetFolder.Trim('/') + '/' + FileName : UploadFolder.Trim('/') + '/' + FileName;

            // With folder "out" and FileName "a.xml", ".done" renames "out/a.xml" to
            // "out/a.xml.done".
            return MoveFile(fromPath, fromPath + UploadTargetExtension);
        }
        private string UploadAttempt(string file)
        {
            try
            {
                var filePath = UploadFolder.Trim('/') + '/' + file;
                using (var ftpClient = CreateFtpClient())
                {

                    if (ftpClient == null)
                    {
                        return "Error getting client";
                    }
                    // 180000 ms is three minutes; it must be set before Connect so it applies to
                    // the upload.
                    ftpClient.Config.ReadTimeout = 180000;
                    ftpClient.Connect();

                    // NoCheck writes without first asking whether the remote file exists.
                    var status = ftpClient.UploadBytes(Data, filePath, FtpRemoteExists.NoCheck);
                    return status == FtpStatus.Success ? null : $"Upload failed with status: {status}";
                }
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return ex.ToString();
            }
        }

        /// <summary>
        /// The second attempt runs only when the first returns false.
        /// </summary>
        public bool DeleteFile(string name)
        {
            return DeleteFileAttempt(name) || DeleteFileAttempt(name);
        }

        public bool DeleteFileAttempt(string name)
        {
            try
            {
                // Deletes from DownloadFolder, matching the names that GetFiles returns.
                var filePath = DownloadFolder.Trim('/') + '/' + name;
                using (var ftpClient = CreateFtpClient())
                {
                    if (ftpClient == null)
                    {
                        return false;
                    }
                    ftpClient.Connect();

                    // A failed delete throws, and the catch below turns that into false.
                    ftpClient.DeleteFile(filePath);
                    return true;
                }
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// Returns null on success; after a failure it tries once more and returns that attempt's
        /// message.
        /// </summary>
        public string MoveFile(string from, string to)
        {
            var moveFile = MoveFileAttempt(from, to);
            if (moveFile != null)
            {
                moveFile = MoveFileAttempt(from, to);
            }

            return moveFile;
        }

        public string MoveFileAttempt(string from, string to)
        {
            try
            {
                using (var ftpClient = CreateFtpClient())
                {
                    if (ftpClient == null)
                    {
                        return "Error getting client";
                    }
                    ftpClient.Connect();

                    // A false result from FluentFTP becomes a message naming both paths;
                    // exceptions instead return their full text.
                    if (!ftpClient.MoveFile(from, to))
                    {
                        return "Move failed: could not move " + from + " to " + to;
                    }

                    return null;
                }
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return ex.ToString();
            }
        }
    }
}
