/*
 * Wraps the update server's Update and Client endpoints in a typed client built on
 * UpdateServerClient, with one route string per operation. Every operation comes as a pair. The
 * async method packs its arguments into an anonymous object and passes it, with the route, to the
 * inherited SendRequest<T>, whose reply is typed as T. The synchronous method of the same name
 * runs that async method on the thread pool and blocks for its result. The nested enums supply the
 * file kinds and outcome codes that callers pass in, and the class keeps no fields of its own
 * beyond what the base constructor receives.
 */
using Cyritia.Main.Update.UpdateService.UpdateServerApi.Data;
using System.Threading.Tasks;

namespace Cyritia.Main.Update.UpdateService.UpdateServerApi
{
    public class UpdateClient : Cyritia.Main.Utility.RestClient.UpdateServerClient
    {
        #region File Specs

        /// <summary>
        /// Kinds of downloadable file for GetDownloadLink. Only Snapshot has an explicit value, so
        /// the rest count on from it: Binaries is 2, Database 3, and ClientZip 13. Inserting or
        /// reordering a member changes the numbers of every later one, and the default value 0
        /// matches no member.
        /// </summary>
        public enum FileTypes
        {
            Snapshot = 1,
            Binaries,
            Database,
            Data,
            Terminology,
            PDB,
            BCP,
            DatabaseTool,
            DataZip,
            DatabaseZip,
            DatabaseToolZip,
            BCPZip,
            ClientZip
        }
        #endregion

        /// <summary>
        /// Forwards the server URL and key to the base class, which SendRequest relies on.
        /// </summary>
        public UpdateClient(string baseUrl, string apiKey) : base(baseUrl, apiKey)
        {
        }

        public string GetDownloadLink(string version, FileTypes fileType)
        {
            // Task.Run starts the async call on a pool thread with no captured synchronization
            // context, so blocking here does not wait on a continuation queued back to the
            // caller's thread. GetAwaiter().GetResult() rethrows the original exception rather
            // than an AggregateException. Every synchronous method below follows this pattern.
            return Task.Run(() => this.GetDownloadLinkAsync(version, fileType)).GetAwaiter().GetResult();
        }

        public async Task<string> GetDownloadLinkAsync(string version, FileTypes fileType)
        {
            // This anonymous object is the whole request payload, and Version and FileType
            // together pick the link returned.
            var apiRequest = new
            {
                Version = version,
                FileType = fileType
            };

            return await this.SendRequest<string>(
                "Update/GetDownloadLink",
                apiRequest);
        }

        public string GetClientDownloadLink(string version)
        {
            return Task.Run(() => this.GetClientDownloadLinkkAsync(version)).GetAwaiter().GetResult();
        }

        public async Task<string> GetClientDownloadLinkkAsync(string version)
        {
            var apiRequest = new
            {
                Version = version
            };

            // Unlike the other operations in this class, this one uses the Client route rather
            // than Update.
            return await this.SendRequest<string>(
                "Client/GetClientDownloadLink",
                apiRequest);
        }

        public byte[] GetChangeScripts(
            string startingVersion, string endingVersion)
        {
            return Task.Run(() => this.GetChangeScriptsAsync(startingVersion, endingVersion)).GetAwaiter().GetResult();
        }

        public async Task<byte[]> GetChangeScriptsAsync(
            string startingVersion, string endingVersion)
        {
            // The scripts spanning the two versions come back together as one byte array.
            var apiRequest = new
            {
                StartingVersion = startingVersion,
                EndingVersion = endingVersion
            };

            return await this.SendRequest<byte[]>(
                "Update/GetChangeScripts",
                apiRequest);
        }

        public bool SaveStatusReport(string text)
        {
            return Task.Run(() => this.SaveStatusReportAsync(text)).GetAwaiter().GetResult();
        }

        public async Task<bool> SaveStatusReportAsync(string text)
        {
            var apiRequest = new
            {
                StatusReport = text
            };

            return await this.SendRequest<bool>(
                "Update/SaveStatusReport",
                apiRequest);
        }

        public string GetTargetVersion()
        {
            return Task.Run(() => this.GetTargetVersionAsync()).GetAwaiter().GetResult();
        }

        public async Task<string> GetTargetVersionAsync()
        {
            // Endpoints without arguments still pass a payload, here an empty anonymous object.
            var apiRequest = new
            {
            };

            return await this.SendRequest<string>(
                "Update/GetTargetVersion",
                apiRequest);
        }

        #region Is New Version Available
        public UpdateIsNewVersionAvailableResult IsNewVersionAvailable(
            string currentVersion,
            int databaseSizeMB,
            string databaseVersion,
            string databaseEdition,
            int freeDiskSpaceMBDataDisk,
            int freeDiskSpaceMBLogDisk,
            int freeDiskSpaceMBUpdateBackupDisk)
        {
            return Task.Run(() =>
                this.IsNewVersionAvailableAsync(
                    currentVersion,
                    databaseSizeMB,
                    databaseVersion,
                    databaseEdition,
                    freeDiskSpaceMBDataDisk,
                    freeDiskSpaceMBLogDisk,
                    freeDiskSpaceMBUpdateBackupDisk)).GetAwaiter().GetResult();
        }

        public async Task<UpdateIsNewVersionAvailableResult> IsNewVersionAvailableAsync(
            string currentVersion,
            int databaseSizeMB,
            string databaseVersion,
            string databaseEdition,
            int freeDiskSpaceMBDataDisk,
            int freeDiskSpaceMBLogDisk,
            int freeDiskSpaceMBUpdateBackupDisk)
        {
            // Database size and free space are whole megabytes held in int, with one figure each
            // for the data, log and update-backup disks, sent alongside the current and database
            // versions.
            var apiRequest = new
            {
                CurrentVersion = currentVersion,
                DatabaseSizeMB = databaseSizeMB,
                DatabaseVersion = databaseVersion,
                DatabaseEdition = databaseEdition,
                FreeDiskSpaceMBDataDisk = freeDiskSpaceMBDataDisk,
                FreeDiskSpaceMBLogDisk = freeDiskSpaceMBLogDisk,
                FreeDiskSpaceMBUpdateBackupDisk = freeDiskSpaceMBUpdateBackupDisk
            };

            return await this.SendRequest<UpdateIsNewVersionAvailableResult>(
                "Update/IsNewVersionAvailable",
                apiRequest);
        }
        #endregion

        #region Update Complete

        /// <summary>
        /// Final outcome for SetUpdateComplete: Success is 1, Rollback 2 and Failed 3, because
        /// numbering starts at 1.
        /// </summary>
        public enum UpdateCompleteResults
        {
            Success = 1,
            Rollback,
            Failed
        }

        public bool SetUpdateStarted()
        {
            return Task.Run(() => this.SetUpdateStartedAsync()).GetAwaiter().GetResult();
        }

        public async Task<bool> SetUpdateStartedAsync()
        {
            var apiRequest = new
            {
            };

            return await this.SendRequest<bool>(
                "Update/SetUpdateStarted",
                apiRequest);
        }

        public bool SetUpdateComplete(UpdateCompleteResults result)
        {
            return Task.Run(() => this.SetUpdateCompleteAsync(result)).GetAwaiter().GetResult();
        }

        public async Task<bool> SetUpdateCompleteAsync(UpdateCompleteResults result)
        {
            var apiRequest = new
            {
                UpdateResult = result,
            };

            return await this.SendRequest<bool>(
                "Update/SetUpdateComplete",
                apiRequest);
        }

        /// <summary>
        /// Update Step Results
        /// </summary>
        public enum UpdateStepResults
        {
            /// <summary>
            /// Each value is fixed explicitly from 1 to 4, so reordering the members leaves their
            /// numbers unchanged.
            /// </summary>
            Ignored = 1,
            Success = 2,
            Warning = 3,
            Error = 4
        }

        public bool SetUpdateStepCompleted(
            int updateStep,
            UpdateStepResults result,
            string message)
        {
            return Task.Run(() =>
                this.SetUpdateStepCompletedAsync(
                    updateStep,
                    result,
                    message)).GetAwaiter().GetResult();
        }

        public async Task<bool> SetUpdateStepCompletedAsync(
            int updateStep,
            UpdateStepResults result,
            string message)
        {
            // The step number goes out as given; this method does not check its range.
            var apiRequest = new
            {
                UpdateStep = updateStep,
                Result = result,
                Message = message
            };

            return await this.SendRequest<bool>(
                "Update/SetUpdateStepCompleted",
                apiRequest);
        }
        #endregion
    }
}
