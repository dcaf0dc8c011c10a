/*
 * Converts a DataSet to a JSON object with one property per table, and back. Each table is handed
 * to whichever DataTable converter the same options hold.
 */
using System.Data;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model.Json.Converters;

public class DataSetConverter : JsonConverter<DataSet>
{
    public override DataSet Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        if (reader.TokenType == JsonTokenType.Null)
            return null!;

        if (reader.TokenType != JsonTokenType.StartObject)
            throw new JsonException("Expected StartObject for DataSet");

        var dataSet = new DataSet();

        while (reader.Read() && reader.TokenType != JsonTokenType.EndObject)
        {
            if (reader.TokenType != JsonTokenType.PropertyName)
                throw new JsonException("Expected PropertyName in DataSet");

            var propName = reader.GetString();
            reader.Read();

            // The reader is on the property's value, and Deserialize consumes the whole table, so
            // the loop's next Read lands on the next property name or on EndObject.
            var table = JsonSerializer.Deserialize<DataTable>(ref reader, options);
            if (table != null)
            {
                table.TableName = propName;
                dataSet.Tables.Add(table);
            }
        }

        return dataSet;
    }

    public override void Write(Utf8JsonWriter writer, DataSet value, JsonSerializerOptions options)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();

        int index = 0;
        foreach (DataTable table in value.Tables)
        {
            // Tables are named by position, so tables called Orders and Lines are written as
            // Table0 and Table1 and are read back under those names.
            writer.WritePropertyName($"Table{index++}");
            JsonSerializer.Serialize(writer, table, options);
        }

        writer.WriteEndObject();
    }
}
