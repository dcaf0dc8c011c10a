/*
 * API caller contract. Its GET, POST and PUT methods each return a tuple of typed data and the
 * HttpResponseMessage, either of which may be null. CheckConnection returns success and a message.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace Cyritia.Main.Utility.LinkApiService
{
    public interface IEdiApiCaller
    {
        public Task<(T? data, HttpResponseMessage? response)> GetFromApi<T>(string query, string requestUri);

        public Task<(T? data, HttpResponseMessage? response)> PostToApi<T>(StringContent content, string requestUri);
        
        public Task<(T? data, HttpResponseMessage? response)> PutToApi<T>(StringContent content, string requestUri);

        public (bool success, string message) CheckConnection();
    }
}
