/*
 * Holds the details of one server API request: its path, JSON parameters, time, duration, size,
 * status and error. FormattedParameters turns the parameters into indented JSON for display.
 */
using System.Text.Json;

namespace Cyritia.Main.ServerProxy;

public record ServerApiRequestInformation
{
    public string? Path { get; set; }
    public string? Parameters { get; set; }
    public DateTime Time { get; set; }
    public int? Duration { get; set; }
    public string? ErrorMessage { get; set; }
    public int? Size { get; set; }
    public int? HttpStatusCode { get; set; }

    public string FormattedParameters
    {
        get
        {
            // Parameters must hold valid JSON, or Deserialize throws; a null Parameters gives
            // empty text.
            if (Parameters == null) return string.Empty;
            var o = JsonSerializer.Deserialize<object>(Parameters!);
            // Reading into object and writing it out again re-indents the JSON; for example,
            // {"OFF_Id":1} comes back spread over several lines.
            return JsonSerializer.Serialize(o, new JsonSerializerOptions { WriteIndented = true });
        }
    }
}
