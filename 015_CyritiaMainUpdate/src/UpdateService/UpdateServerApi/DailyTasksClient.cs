using Cyritia.Main.Update.UpdateService.UpdateServerApi.Data;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cyritia.Main.Update.UpdateService.UpdateServerApi
{
    /// <summary>
    /// Uploads daily task logs; the base URL and API key go straight to the base class.
    /// </summary>
    public class DailyTasksClient : Cyritia.Main.Utility.RestClient.UpdateServerClient
    {
        public DailyTasksClient(string baseUrl, string apiKey) : base(baseUrl, apiKey)
        {
        }

        /// <summary> Save list of daily task logs on update server. </summary>
        public bool SaveDailyTaskLogs(List<DailyTaskLog> results)
        {
            // Running the async call on the thread pool before blocking keeps a caller's
            // synchronization context from deadlocking the await.
            return Task.Run(() => this.SaveDailyTaskLogsAsync(results)).GetAwaiter().GetResult();
        }

        /// <summary> Save list of daily task logs on update server. </summary>
        public async Task<bool> SaveDailyTaskLogsAsync(List<DailyTaskLog> results)
        {
            return await this.SendRequest<bool>(
                "DailyTasks/SaveDailyTaskLogs",
                results);
        }
    }
}
