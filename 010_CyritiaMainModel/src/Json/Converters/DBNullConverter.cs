using System.Text.Json;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model.Json.Converters;

// Required for catching the DB_NULL values.
public class DBNullConverter : JsonConverter<DBNull>
{
    public override DBNull Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
    {
        // Skip the value if you find a Null
        reader.Skip();
        return DBNull.Value;
    }

    public override void Write(
        Utf8JsonWriter writer,
        DBNull value,
        JsonSerializerOptions options)
    {
        // Ofcourse DBNull can't be anything else than a null value.
        // so just write a null value.
        writer.WriteNullValue();
    }
}
