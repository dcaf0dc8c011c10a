using Cyritia.Main.Update.UpdateService.UpdateServerApi.Data;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cyritia.Main.Update.UpdateService.UpdateServerApi
{
    /// <summary>
    /// Uploads licensing usage: dispatch and invoice logs, active devices and a dispatch snapshot.
    /// Every call returns the server's bool reply.
    /// </summary>
    public class LicensingClient : Cyritia.Main.Utility.RestClient.UpdateServerClient
    {
        public LicensingClient(string baseUrl, string apiKey) : base(baseUrl, apiKey)
        {
        }

        #region Dispatch Log Endpoints

        /// <summary> Save list of dispatches on update server. </summary>
        public bool SaveDispatchLogs(List<LicensingDispatchLog> results)
        {
            // Blocking wrapper: the async call runs on the thread pool, so waiting here does not
            // deadlock on a captured synchronization context.
            return Task.Run(() => this.SaveDispatchLogsAsync(results)).GetAwaiter().GetResult();
        }

        /// <summary> Save list of dispatches on update server. </summary>
        public async Task<bool> SaveDispatchLogsAsync(List<LicensingDispatchLog> results)
        {
            // The whole list goes in one request; splitting large lists is up to the caller.
            return await this.SendRequest<bool>(
                "Licensing/SaveDispatchLogs",
                results);
        }
        #endregion

        #region Invoice Log Endpoints

        /// <summary> Save list of invoices on update server. </summary>
        public bool SaveInvoiceLogs(List<LicensingInvoiceLog> results)
        {
            return Task.Run(() => this.SaveInvoiceLogsAsync(results)).GetAwaiter().GetResult();
        }

        /// <summary> Save list of invoices on update server. </summary>
        public async Task<bool> SaveInvoiceLogsAsync(List<LicensingInvoiceLog> results)
        {
            return await this.SendRequest<bool>(
                "Licensing/SaveInvoiceLogs",
                results);
        }
        #endregion

        #region Active Device Endpoints

        /// <summary> Save list of active devices on update server. </summary>
        public bool SaveActiveDevices(List<LicensingActiveDevice> results)
        {
            return Task.Run(() => this.SaveActiveDevicesAsync(results)).GetAwaiter().GetResult();
        }

        /// <summary> Save list of active devices on update server. </summary>
        public async Task<bool> SaveActiveDevicesAsync(List<LicensingActiveDevice> results)
        {
            return await this.SendRequest<bool>(
                "Licensing/SaveActiveDevices",
                results);
        }
        #endregion

        #region Dispatch Snapshot Endpoints

        /// <summary> Save dispatch snapshot on update server. </summary>
        public bool SaveDispatchSnapshot(LicensingDispatchSnapshot results)
        {
            // Unlike the other endpoints, this sends a single snapshot object rather than a list.
            return Task.Run(() => this.SaveDispatchSnapshotAsync(results)).GetAwaiter().GetResult();
        }

        /// <summary> Save dispatch snapshot on update server. </summary>
        public async Task<bool> SaveDispatchSnapshotAsync(LicensingDispatchSnapshot results)
        {
            return await this.SendRequest<bool>(
                "Licensing/SaveDispatchSnapshot",
                results);
        }
        #endregion
    }
}
