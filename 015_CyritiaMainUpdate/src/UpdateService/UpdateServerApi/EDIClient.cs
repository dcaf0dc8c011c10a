using Cyritia.Main.Update.UpdateService.UpdateServerApi.Data;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cyritia.Main.Update.UpdateService.UpdateServerApi
{
    /// <summary>
    /// Uploads external data transfer and format statistics; each sync method blocks on its async
    /// counterpart.
    /// </summary>
    public class EDIClient : Cyritia.Main.Utility.RestClient.UpdateServerClient
    {
        public EDIClient(string baseUrl, string apiKey) : base(baseUrl, apiKey)
        {
        }

        /// <summary> Save list of external data transfers on update server. </summary>
        public bool SaveExternalDataTransfers(List<ExternalDataTransfer> results)
        {
            // Task.Run moves the await off the caller's synchronization context, so blocking here
            // cannot deadlock a UI thread.
            return Task.Run(() => this.SaveExternalDataTransfersAsync(results)).GetAwaiter().GetResult();
        }

        /// <summary> Save list of external data transfers on update server. </summary>
        public async Task<bool> SaveExternalDataTransfersAsync(List<ExternalDataTransfer> results)
        {
            return await this.SendRequest<bool>(
                "EDI/SaveExternalDataTransfers",
                results);
        }

        /// <summary> Save list of external data formats on update server. </summary>
        public bool SaveExternalDataFormats(List<ExternalDataFormat> results)
        {
            return Task.Run(() => this.SaveExternalDataFormatsAsync(results)).GetAwaiter().GetResult();
        }

        /// <summary> Save list of external data formats on update server. </summary>
        public async Task<bool> SaveExternalDataFormatsAsync(List<ExternalDataFormat> results)
        {
            // Formats go to their own endpoint, so the transfer and format lists are saved
            // independently of each other.
            return await this.SendRequest<bool>(
                "EDI/SaveExternalDataFormats",
                results);
        }
    }
}
