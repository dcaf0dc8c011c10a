/*
 * Reads and writes nullable DateTime values as ISO 8601 text without an offset. JSON null and
 * blank strings read as null, and a null value writes a JSON null.
 */
using SystemDateTime = System.DateTime;
using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model.Json.Converters;

public class NullableDateTimeNoOffsetConverter : JsonConverter<SystemDateTime?>
{
    private const string Format = "yyyy-MM-ddTHH:mm:ss.fffffff"; // 7 fractional digits

    public override SystemDateTime? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        if (reader.TokenType == JsonTokenType.Null)
            return null;

        if (reader.TryGetDateTime(out var dt))
            return dt;

        var s = reader.GetString();
        if (string.IsNullOrWhiteSpace(s))
            return null;

        return SystemDateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
    }

    public override void Write(Utf8JsonWriter writer, SystemDateTime? value, JsonSerializerOptions options)
    {
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        // The buffer fits the format exactly: 19 characters for date and time, a dot and 7
        // fraction digits. Kind is not written, so a UTC value loses its Z.
        Span<char> buf = stackalloc char[27];
        value.Value.TryFormat(buf, out var chars, Format.AsSpan(), CultureInfo.InvariantCulture);
        writer.WriteStringValue(buf[..chars]);
    }
}
