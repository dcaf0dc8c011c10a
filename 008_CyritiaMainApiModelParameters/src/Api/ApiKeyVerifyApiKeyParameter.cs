/*
 * Holds a single apiKey string, which stays null until a caller assigns it.
 */
namespace Cyritia.Main.Api.Model.Parameters.Api;

public class ApiKeyVerifyApiKeyParameter
{
    public string apiKey { get; set; }
}
