/*
 * Gives callers an IHttpClient so they depend on that interface rather than on HttpClient itself.
 * Create either builds a new HttpClient or wraps one the caller passes in, and the private wrapper
 * forwards each send, post, get, delete and put call unchanged to it, with or without a
 * cancellation token.
 */
using System.Diagnostics.CodeAnalysis;

namespace Cyritia.Main.Common
{
    /// <summary>
    /// Creates IHttpClient wrappers, over a new HttpClient or over the one given.
    /// </summary>
    public class HttpClientFactory : IHttpClientFactory
    {
        /// <summary>
        /// Each call builds a fresh HttpClient, so two wrappers from this overload never share a
        /// client or its settings.
        /// </summary>
        public IHttpClient Create() => new HttpClientWrapper(new HttpClient());

        /// <summary>
        /// The given client is wrapped, not copied, so changes to it, such as its default headers,
        /// affect every wrapper made from it.
        /// </summary>
        public IHttpClient Create(HttpClient client) => new HttpClientWrapper(client);

        /// <summary>
        /// Hands every call on to the wrapped HttpClient.
        /// </summary>
        private class HttpClientWrapper : IHttpClient
        {
            private readonly HttpClient _client;

            public HttpClientWrapper(HttpClient client)
            {
                _client = client;
            }

            /// <summary>
            /// The wrapper adds no logic: each overload returns the HttpClient task as it is, so
            /// exceptions, timeouts and cancellation surface exactly as HttpClient raises them. The
            /// StringSyntax attributes on the string overloads only mark the argument as a URI for
            /// tooling and change nothing at run time.
            /// </summary>
            public Task<HttpResponseMessage> SendAsync(HttpRequestMessage request) => _client.SendAsync(request);
            public Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken) => _client.SendAsync(request, cancellationToken);
            public Task<HttpResponseMessage> PostAsync([StringSyntax(StringSyntaxAttribute.Uri)] string requestUri, HttpContent content) => _client.PostAsync(requestUri, content);
            public Task<HttpResponseMessage> PostAsync([StringSyntax(StringSyntaxAttribute.Uri)] string requestUri, HttpContent content, CancellationToken CancellationToken) => _client.PostAsync(requestUri, content, CancellationToken);
            public Task<HttpResponseMessage> GetAsync([StringSyntax(StringSyntaxAttribute.Uri)] string requestUri) => _client.GetAsync(requestUri);
            public Task<HttpResponseMessage> GetAsync([StringSyntax(StringSyntaxAttribute.Uri)] string requestUri, CancellationToken cancellationToken) => _client.GetAsync(requestUri, cancellationToken);
            public Task<HttpResponseMessage> DeleteAsync([StringSyntax(StringSyntaxAttribute.Uri)] string requestUri) => _client.DeleteAsync(requestUri);
            public Task<HttpResponseMessage> DeleteAsync([StringSyntax(StringSyntaxAttribute.Uri)] string requestUri, CancellationToken cancellationToken) => _client.DeleteAsync(requestUri, cancellationToken);
            public Task<HttpResponseMessage> PutAsync([StringSyntax(StringSyntaxAttribute.Uri)] string requestUri, HttpContent content) => _client.PutAsync(requestUri, content);
            public Task<HttpResponseMessage> PutAsync([StringSyntax(StringSyntaxAttribute.Uri)] string requestUri, HttpContent content, CancellationToken cancellationToken) => _client.PutAsync(requestUri, content, cancellationToken);
        }
    }
}
