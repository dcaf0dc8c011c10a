using System.Text.Json;

namespace Cyritia.Main.GisProvider;

/// <summary>
/// Record equality also compares the private _options instance, which is created per object, so two
/// log entries are never equal by value.
/// </summary>
public record GeoServiceLogInformation
{
    private readonly JsonSerializerOptions _options;

    public GeoServiceLogInformation()
    {
        // Each instance builds its own options used only to pretty-print Result.
        _options = new JsonSerializerOptions
        {
            WriteIndented = true
        };
    }

    public string Path { get; set; }
    public int? Size { get; set; }
    public int? Duration { get; set; }
    public string Input { get; set; }
    public string Result { get; set; }
    public int? HttpStatusCode { get; set; }
    /// <summary>
    /// Recomputed on every read; a Result that is not valid JSON, such as an error page, is given
    /// back as it is.
    /// </summary>
    public string FormattedResult
    {
        get
        {
            // Null or empty Result gives an empty string instead of a parse error.
            if (string.IsNullOrEmpty(Result)) return "";
            try
            {
                JsonElement jsonElement = JsonSerializer.Deserialize<JsonElement>(Result);
                return JsonSerializer.Serialize(jsonElement, _options);
            }
            catch (JsonException)
            {
                return Result;
            }
        }
    }
}
