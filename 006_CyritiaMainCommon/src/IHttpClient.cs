/*
 * Puts HTTP access behind an interface that mirrors the send, get, post, put and delete calls of
 * System.Net.Http.HttpClient. Each call comes with and without a CancellationToken. Request URIs
 * are plain strings marked with StringSyntax Uri, so editors and analyzers treat them as URIs.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Cyritia.Main.Common
{
  public interface IHttpClient
  {
    /// <summary>
    /// SendAsync takes a complete HttpRequestMessage, so the caller sets the method, headers and
    /// content.
    /// </summary>
    Task<HttpResponseMessage> SendAsync(HttpRequestMessage request);
    Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken);
    Task<HttpResponseMessage> PostAsync([StringSyntax(StringSyntaxAttribute.Uri)] string requestUri, HttpContent content);
    Task<HttpResponseMessage> PostAsync([StringSyntax(StringSyntaxAttribute.Uri)] string requestUri, HttpContent content, CancellationToken CancellationToken);
    Task<HttpResponseMessage> GetAsync([StringSyntax(StringSyntaxAttribute.Uri)] string requestUri);
    Task<HttpResponseMessage> GetAsync([StringSyntax(StringSyntaxAttribute.Uri)] string requestUri, CancellationToken cancellationToken);
    Task<HttpResponseMessage> DeleteAsync([StringSyntax(StringSyntaxAttribute.Uri)] string requestUri);
    Task<HttpResponseMessage> DeleteAsync([StringSyntax(StringSyntaxAttribute.Uri)] string requestUri, CancellationToken cancellationToken);
    Task<HttpResponseMessage> PutAsync([StringSyntax(StringSyntaxAttribute.Uri)] string requestUri, HttpContent content);
    Task<HttpResponseMessage> PutAsync([StringSyntax(StringSyntaxAttribute.Uri)] string requestUri, HttpContent content, CancellationToken cancellationToken);

  }
}
