/*
 * Creates an IHttpClient, either on its own or from a supplied HttpClient.
 */
namespace Cyritia.Main.Common
{
  public interface IHttpClientFactory
  {
    IHttpClient Create();
    IHttpClient Create(System.Net.Http.HttpClient client);
  }
}
