using System.Text.Json;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model.Json.Converters;

public class ObjectConverter : JsonConverter<object?>
{
    public override object? Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
    {
        switch (reader.TokenType)
        {
            // Strings are returned as strings.
            case JsonTokenType.String:
                // Date-like strings stay strings; no date detection is done here.
                return reader.GetString();

            // Numbers: prefer int, then long, then decimal, then double.
            case JsonTokenType.Number:
                // The first type that fits wins, e.g. 5 gives int, 3000000000 gives long, and 1.5
                // gives decimal.
                if (reader.TryGetInt32(out var i32)) return i32;
                if (reader.TryGetInt64(out var i64)) return i64;
                if (reader.TryGetDecimal(out var dec)) return dec;
                return reader.GetDouble();

            // Booleans
            case JsonTokenType.True: return true;
            case JsonTokenType.False: return false;

            // Null
            case JsonTokenType.Null: 
                return null;

            default:
                // Objects and arrays: return the cloned JsonElement.
                using (var doc = JsonDocument.ParseValue(ref reader))
                {
                    return doc.RootElement.Clone();
                }
        }
    }

    public override void Write(
        Utf8JsonWriter writer,
        object? value,
        JsonSerializerOptions options)
    {
        // Delegate to default serialization based on runtime type.
        JsonSerializer.Serialize(
            writer,
                value,
                value?.GetType() ?? typeof(object),
            options
        );
    }
}
