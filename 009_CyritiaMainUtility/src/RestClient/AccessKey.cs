/*
 * Request body that carries the API key UpdateServerClient posts to get a bearer token.
 */
namespace Cyritia.Main.Utility.RestClient
{
    public class AccessKey
    {
        public string Key { get; set; }

    }
}
