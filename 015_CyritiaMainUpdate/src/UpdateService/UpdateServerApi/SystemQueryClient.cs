using Cyritia.Main.Update.UpdateService.UpdateServerApi.Data;
using System.Threading.Tasks;

namespace Cyritia.Main.Update.UpdateService.UpdateServerApi
{
    /// <summary>
    /// Fetches questions for the office and posts back the chosen answers.
    /// </summary>
    public class SystemQueryClient : Cyritia.Main.Utility.RestClient.UpdateServerClient
    {
        public SystemQueryClient(string baseUrl, string apiKey) : base(baseUrl, apiKey)
        {
        }

        /// <summary> Get current list of queries from update server. </summary>
        public System.Collections.Generic.List<SystemQuery> GetQueries()
        {
            // Task.Run keeps the blocking wait off the caller's synchronization context.
            return Task.Run(() => this.GetQueriesAsync()).GetAwaiter().GetResult();
        }

        /// <summary> Get current list of queries from update server. </summary>
        public async Task<System.Collections.Generic.List<SystemQuery>> GetQueriesAsync()
        {
            // No filter is sent, but an empty object is still passed as the request payload.
            var apiRequest = new
            {
            };

            return await this.SendRequest<System.Collections.Generic.List<SystemQuery>>(
                "SystemQuery/GetQueries",
                apiRequest);
        }

        /// <summary> Save query response on update server. </summary>
        public bool SaveRespose(string officeGuid, int queryId, int response)
        {
            return Task.Run(() => this.SaveResposeAsync(officeGuid, queryId, response)).GetAwaiter().GetResult();
        }

        /// <summary> Save query response on update server. </summary>
        public async Task<bool> SaveResposeAsync(string officeGuid, int queryId, int response)
        {
            // These property names make up the request, so change them only together with the
            // server side.
            var apiRequest = new
            {
                OfficeGuid = officeGuid,
                QueryId = queryId,
                Response = response
            };

            return await this.SendRequest<bool>(
                "SystemQuery/SaveRespose",
                apiRequest);
        }
    }
}
