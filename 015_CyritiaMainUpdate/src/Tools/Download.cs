/*
 * Fetches program versions and their files from the update service and writes every file of a
 * version under a destination folder, up to five at a time. DownloadVersion lists the files,
 * DownloadFile fetches and writes each one, and FileDone reports each finished file with a shared
 * counter. A failed file stops new iterations from starting and makes DownloadVersion return
 * false.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Update;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Update.Tools
{
    public class Download
    {
        #region Properties

        /// <summary>
        /// Each access creates a new service proxy through the factory, so every call below uses
        /// its own instance.
        /// </summary>
        private IMainService MainService
        {
            get
            {
                return ServerProxyFactory.CreateUpdateMainServiceObject();
            }
        }
        #endregion Properties

        #region Events

        public event EventHandler<FileDoneEventArgs> FileDone;

        /// <summary>
        /// Exceptions from handlers are swallowed; during DownloadVersion handlers may be called
        /// from several worker threads at once.
        /// </summary>
        protected void OnFileDone(string file, FileDoneEventArgs.Types method, int index, int count, string sourcePath,
            string destinationPath, string errorMessage, bool error)
        {
            try
            {
                FileDone?.Invoke(this, new FileDoneEventArgs(file, method, index, count, sourcePath, destinationPath,
                    errorMessage, error));
            }
            catch
            {
            }
        }

        #endregion Events

        #region Public Methods

        public BinaryDataVersion GetVersion(BDP_BinaryDataProgram BDP_Id, string version)
        {
            return MainService.GetVersion(BDP_Id, version);
        }

        public BinaryDataVersion GetLatestVersion(BDP_BinaryDataProgram BDP_Id)
        {
            return MainService.GetLatestVersion((int) BDP_Id);
        }

        /// <summary>
        /// Returns (true, "") on success, or (false, exception text) on failure after logging the
        /// exception.
        /// </summary>
        private Tuple<bool, string> DownloadFile(int BDF_Id, string targetFilePath)
        {
            var done = false;
            var errorMesssage = "";
            // This first fetch is outside the try, so its exceptions reach the caller; in
            // DownloadVersion that is the catch that logs them without changing the result or
            // raising FileDone.
            var array = MainService.GetFile(BDF_Id);
            try
            {
                // The body runs at most once: it either returns after writing or throws into the
                // catch, and a null first result gets one more fetch.
                while (!done)
                {
                    if (array == null)
                    {
                        array = MainService.GetFile(BDF_Id);
                    }

                    var folderPath = Path.GetDirectoryName(targetFilePath);
                    if (!Directory.Exists(folderPath))
                    {
                        Directory.CreateDirectory(folderPath);
                    }

                    if (File.Exists(targetFilePath))
                    {
                        File.SetAttributes(targetFilePath, FileAttributes.Normal);
                        File.Delete(targetFilePath);
                    }

                    // An array that is still null here makes WriteAllBytes throw, which is
                    // reported as a failure.
                    File.WriteAllBytes(targetFilePath, array);
                    done = true;
                    errorMesssage = "";
                    return new Tuple<bool, string>(true, "");
                }
            }
            catch (Exception ex)
            {
                errorMesssage = ex.ToString();
                Util.LogError(ex);
            }

            return new Tuple<bool, string>(false, errorMesssage);
        }

        public bool DownloadVersion(int BDV_Id, string destinationPath)
        {

            var result = true;
            if (!destinationPath.EndsWith("\\"))
            {
                destinationPath += "\\";
            }

            var files = MainService.GetFileList(BDV_Id);
            int index = 0;
            // result is only ever changed to false, so concurrent workers cannot contradict each
            // other; Interlocked.Increment gives each event a distinct index from 1 to
            // files.Count.
            Parallel.ForEach(files, new ParallelOptions { MaxDegreeOfParallelism = 5 }, (file, state) =>
            {
                try
                {
                    // The leading backslash is trimmed because Path.Combine treats a rooted part
                    // as absolute and would drop destinationPath.
                    var targetPath = Path.Combine(destinationPath, file.BDC_Folder.TrimStart('\\'), file.BDF_FileName);
                    var downloadResult = DownloadFile(file.BDF_Id, targetPath);

                    if (!downloadResult.Item1)
                    {
                        result = false;
                        state.Stop();
                    }

                    // DATABASE marks the source as the service rather than a file path.
                    OnFileDone(file.BDC_Folder + file.BDF_FileName, FileDoneEventArgs.Types.Download, Interlocked.Increment(ref index), files.Count,
                        "DATABASE", destinationPath + file.BDC_Folder + file.BDF_FileName, downloadResult.Item2, !downloadResult.Item1);
                }
                catch (Exception ex)
                {
                    Util.LogError(ex);
                }
            });
            return result;
        }

        #endregion Public Methods

    }
}
