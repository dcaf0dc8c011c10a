/*
 * Sends a computer's status to an update server through the UpdateServerClient base, with the
 * system guid as the API key. The synchronous method runs the async one on a thread-pool task and
 * blocks until it finishes.
 */
namespace Cyritia.Main.Utility.ComputerStatus
{
    using System.Threading.Tasks;

    using Cyritia.Main.Utility.RestClient;

    public class Client : UpdateServerClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Client"/> class.
        /// </summary>
        public Client(ICyritiaLogger cyritiaLogger, string systemGuid) : base(cyritiaLogger: cyritiaLogger, baseUrl: "https://updates.vendor.example/", apiKey: systemGuid)
        {
        }

        public bool SendComputerStatus(string caller, string computerName, string frameworkVersion, string platform, string version)
        {
            // Running the async call inside Task.Run keeps its continuations off the caller's
            // synchronization context while this thread blocks. GetAwaiter().GetResult() rethrows
            // the original exception rather than an AggregateException.
            return Task.Run(() => SendComputerStatusAsync(caller, computerName, frameworkVersion, platform, version)).GetAwaiter().GetResult();
        }

        public async Task<bool> SendComputerStatusAsync(string caller, string computerName, string frameworkVersion, string platform, string version)
        {
            var args = new { caller, computerName, frameworkVersion, platform, version };
            // The five arguments go as one anonymous object to the base SendRequest, whose bool
            // result is returned.
            return await SendRequest<bool>(urlPostFix: "ComputerStatus/SendComputerStatus", param: args);
        }
    }
}
