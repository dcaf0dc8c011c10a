/*
 * Sends HttpContent to a service operation and returns a Tuple pairing an R with a string. The
 * URL, token and timeout in seconds can be overridden, and GetUrl gives the address for a service
 * and operation.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide
{
    public interface IRequestSender
    {
        void SetCustomUrl(string customUrl);
        void SetCustomToken(string customToken);
        void SetTimeout(int seconds);
        void Init();
        Task<Tuple<R, string>> SendRequest<R>(string service, string operation, HttpContent param);
        string GetUrl(string service, string operation);
    }

}
