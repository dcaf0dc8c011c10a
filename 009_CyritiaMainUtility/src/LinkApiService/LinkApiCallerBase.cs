/*
 * Builds controller-relative endpoint paths and turns successful HTTP responses into objects
 * deserialized from JSON, for the API caller classes that derive from it.
 */
using System.Text.Json;

namespace Cyritia.Main.Utility.LinkApiService;

public class LinkApiCallerBase
{
    private readonly string _controller;

    public LinkApiCallerBase(string controller)
    {
        this._controller = controller;
    }

    public string SetApiRequestUri(string endPoint)
    {
        return _controller + "/" + endPoint;
    }

    /// <summary>
    /// Any non-success status yields default for T, which is null for reference types, and the body
    /// is not read. Property names match in camel case or in any casing.
    /// </summary>
    public static async Task<T?> HandleResponse<T>(HttpResponseMessage response)
    {
        if (response.IsSuccessStatusCode)
        {
            var json = await response.Content.ReadAsStringAsync();
            return JsonSerializer.Deserialize<T>(json, GetSerializerOptions());
        }

        return default;
    }

    private static JsonSerializerOptions GetSerializerOptions()
    {
        var options = new JsonSerializerOptions
        {
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
            PropertyNameCaseInsensitive = true
        };
        return options;
    }
}
