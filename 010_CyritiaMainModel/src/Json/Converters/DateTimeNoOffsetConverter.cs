using SystemDateTime = System.DateTime;
using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model.Json.Converters;

public class DateTimeNoOffsetConverter : JsonConverter<SystemDateTime>
{
    /// <summary>
    /// Has no 'K' or 'z', so the kind and any offset are dropped on write; UTC and local values are
    /// written alike.
    /// </summary>
    private const string Format = "yyyy-MM-ddTHH:mm:ss.fffffff"; // 7 fractional digits

    public override SystemDateTime Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Fast path: Utf8JsonReader can already produce DateTime from the current token
        if (reader.TryGetDateTime(out var dt))
            return dt;

        // A non-string token makes GetString throw; an empty string then fails in Parse.
        var s = reader.GetString() ?? "";
        // "RoundtripKind" lets us preserve Local/UTC/Unspecified when the input has/doesn't have 'Z'
        return SystemDateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
    }

    public override void Write(Utf8JsonWriter writer, SystemDateTime value, JsonSerializerOptions options)
    {
        // Avoid allocations; ISO 8601 round-trip, no Z/offset, exactly 7 fraction digits
        Span<char> buf = stackalloc char[27];
        value.TryFormat(buf, out var charsWritten, Format.AsSpan(), CultureInfo.InvariantCulture);
        writer.WriteStringValue(buf[..charsWritten]);
    }
}
