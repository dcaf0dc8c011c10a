/*
 * Converts a DataTable to JSON and back while keeping each column's CLR type. Write emits an
 * object holding a columns array of "name|type" strings and a rows array of value arrays in column
 * order. Read accepts that compact shape or a legacy array of row objects whose property names
 * carry the same "name|type" pairs. Both readers share ParseColumnNameType, ResolveColumnType and
 * ReadColumnValue. Nested DataTable columns recurse through the same readers, and resolved types
 * are cached in a static dictionary shared by all instances and threads.
 */
using System.Collections.Concurrent;
using System.Data;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model.Json.Converters;

public class DataTableConverter : JsonConverter<DataTable>
{
    /// <summary>
    /// Write and ReadCompactFormat must agree on these two names; the reader skips any other
    /// property.
    /// </summary>
    private const string columnNameProperty = "columns";
    private const string rowsNameProperty = "rows";

    /// <summary>
    /// Decimal text is written and parsed with this fixed culture, so 1234.5 uses a dot whatever
    /// the current culture is.
    /// </summary>
    private static readonly CultureInfo EnUs = new("en-US");

    private static readonly ConcurrentDictionary<string, Type> TypeCache = [];

    public override void Write(Utf8JsonWriter writer, DataTable value, JsonSerializerOptions options)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();

        // Write column definitions
        writer.WritePropertyName(columnNameProperty);
        writer.WriteStartArray();
        foreach (DataColumn column in value.Columns)
        {
            // FullName is the namespace-qualified name without the assembly, e.g.
            // "Amount|System.Decimal", which ResolveColumnType turns back into a Type.
            writer.WriteStringValue(column.ColumnName + "|" + column.DataType.FullName);
        }
        writer.WriteEndArray();

        // Write rows
        writer.WritePropertyName(rowsNameProperty);
        writer.WriteStartArray();
        foreach (DataRow row in value.Rows)
        {
            writer.WriteStartArray();
            foreach (DataColumn col in value.Columns)
            {
                // Values follow the order of value.Columns, which is the order the compact reader
                // uses to assign them by index.
                WriteColumnValue(writer, row[col], col, options);
            }
            writer.WriteEndArray();
        }
        writer.WriteEndArray();

        writer.WriteEndObject();
    }

    private static void WriteColumnValue(Utf8JsonWriter writer, object? columnValue, DataColumn column, JsonSerializerOptions options)
    {
        if (columnValue == DBNull.Value || columnValue == null)
        {
            writer.WriteNullValue();
            return;
        }

        // Decimals are written as en-US strings, e.g. 1.50m as "1.50". ReadColumnValue parses a
        // decimal this way only from a string token.
        if (column.DataType == typeof(decimal))
        {
            writer.WriteStringValue(Convert.ToString(columnValue, EnUs));
            return;
        }

        // Other values go through the serializer with the column's declared type, so the options'
        // converters apply, including the DataTable converter for a nested table.
        JsonSerializer.Serialize(writer, columnValue, column.DataType, options);
    }

    public override DataTable Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
    {
        if (reader.TokenType == JsonTokenType.Null)
        {
            return null!;
        }

        // Create a new instance if typeToConvert is a derived type (e.g., DataTableExtended)
        var dt = typeToConvert == typeof(DataTable) ? new DataTable() : (DataTable)Activator.CreateInstance(typeToConvert)!;

        // The first token selects the layout; any token other than an object or an array throws
        // below.
        if (reader.TokenType == JsonTokenType.StartObject)
        {
            // Compact format
            ReadCompactFormat(ref reader, dt, options);
        }
        else if (reader.TokenType == JsonTokenType.StartArray)
        {
            // Legacy format
            ReadLegacyFormat(ref reader, dt, options);
        }
        else
        {
            throw new JsonException("Expected StartObject or StartArray for DataTable");
        }

        return dt;
    }

    /// <summary>
    /// Reads until the table object's EndObject and leaves the reader on that token, where a
    /// converter's Read must end.
    /// </summary>
    private static void ReadCompactFormat(ref Utf8JsonReader reader, DataTable dt, JsonSerializerOptions options)
    {
        DataColumn[]? columns = null;

        while (reader.Read() && reader.TokenType != JsonTokenType.EndObject)
        {
            if (reader.TokenType != JsonTokenType.PropertyName)
                throw new JsonException("Expected PropertyName in DataTable");

            string propName = reader.GetString()!;
            reader.Read(); // Move to value

            if (propName == columnNameProperty)
            {
                // Read column definitions (order preserved)
                columns = ReadColumnDefinitions(ref reader, dt);
            }
            else if (propName == rowsNameProperty)
            {
                // Rows are stored by column index, so the columns must be known first; rows that
                // come before columns throw rather than guess types.
                if (columns == null) throw new JsonException($"Column definitions ('{columnNameProperty}') must appear before rows ('{rowsNameProperty}')");
                ReadRows(ref reader, dt, columns, options);
            }
            else
            {
                // Skip passes over a whole value, nested objects and arrays included, so the next
                // Read lands on the following property name.
                reader.Skip(); // Skip unknown properties
            }
        }
    }

    /// <summary>
    /// Appends one column per entry, in array order, to dt and returns the same columns so rows can
    /// be filled by index.
    /// </summary>
    private static DataColumn[] ReadColumnDefinitions(ref Utf8JsonReader reader, DataTable dt)
    {
        if (reader.TokenType != JsonTokenType.StartArray)
            throw new JsonException("Expected StartArray for column definitions");

        var columns = new List<DataColumn>();
        while (reader.Read() && reader.TokenType != JsonTokenType.EndArray)
        {
            string columnNameType = reader.GetString()!;
            var (columnName, typeName) = ParseColumnNameType(columnNameType);

            Type dataType;
            // An entry without a type part, such as "Name", makes a string column.
            if (!string.IsNullOrEmpty(typeName))
            {
                dataType = ResolveColumnType(typeName);
            }
            else
            {
                dataType = typeof(string);
            }

            // Columns.Add throws if dt already has a column of that name, for instance when a name
            // appears twice in the array.
            var column = new DataColumn(columnName, dataType);
            dt.Columns.Add(column);
            columns.Add(column);
        }
        return [.. columns];
    }

    /// <summary>
    /// Each row is a JSON array whose n-th value goes to columns[n]; values missing at the end
    /// leave those fields at the column's default value.
    /// </summary>
    private static void ReadRows(ref Utf8JsonReader reader, DataTable dt, DataColumn[] columns, JsonSerializerOptions options)
    {
        if (reader.TokenType != JsonTokenType.StartArray)
            throw new JsonException("Expected StartArray for rows");

        while (reader.Read() && reader.TokenType != JsonTokenType.EndArray)
        {
            if (reader.TokenType != JsonTokenType.StartArray) throw new JsonException("Expected StartArray for row");

            var row = dt.NewRow();
            int index = 0;

            while (reader.Read() && reader.TokenType != JsonTokenType.EndArray)
            {
                if (index < columns.Length)
                {
                    // row[index] addresses dt.Columns by position. It lines up with columns[index]
                    // when dt started without columns, since ReadColumnDefinitions appended them
                    // in array order.
                    row[index] = ReadColumnValue(ref reader, columns[index], options);
                }
                index++;
            }
            row.EndEdit();
            dt.Rows.Add(row);
        }
    }

    /// <summary>
    /// In the legacy layout the table is an array of row objects. The loop ends on the array's
    /// EndArray, which is where the reader must be left.
    /// </summary>
    private static void ReadLegacyFormat(ref Utf8JsonReader reader, DataTable dt, JsonSerializerOptions options)
    {
        while (reader.Read() && reader.TokenType != JsonTokenType.EndArray)
        {
            ReadLegacyRow(ref reader, dt, options);
        }
    }

    /// <summary>
    /// Columns are created from the rows themselves. Rows {"A":1} and {"B":"x"} produce an int
    /// column A and a string column B, and the first row keeps B at its default because it lacks
    /// that property.
    /// </summary>
    private static void ReadLegacyRow(ref Utf8JsonReader reader, DataTable dt, JsonSerializerOptions options)
    {
        if (reader.TokenType != JsonTokenType.StartObject)
            throw new JsonException("Expected StartObject for DataTable row");

        var row = dt.NewRow();

        while (reader.Read() && reader.TokenType != JsonTokenType.EndObject)
        {
            if (reader.TokenType != JsonTokenType.PropertyName)
                throw new JsonException("Expected PropertyName in DataTable row");

            string columnNameType = reader.GetString()!;
            var (columnName, typeName) = ParseColumnNameType(columnNameType);

            reader.Read(); // Move to value token

            // Lookup uses only the name part, so a later "Qty" or "Qty|System.Int64" reaches the
            // column created by "Qty|System.Int32", and its type text is ignored.
            var column = dt.Columns[columnName];
            if (column == null)
            {
                Type dataType;
                if (!string.IsNullOrEmpty(typeName))
                {
                    dataType = ResolveColumnType(typeName);
                }
                else
                {
                    // Without a type part, the first value decides the type, e.g. 5 gives int and
                    // "abc" gives string. InferColumnType only peeks, so the value is still read
                    // below.
                    dataType = InferColumnType(ref reader);
                }

                column = new DataColumn(columnName, dataType);
                dt.Columns.Add(column);
            }

            row[columnName] = ReadColumnValue(ref reader, column, options);
        }

        row.EndEdit();
        dt.Rows.Add(row);
    }

    private static Type ResolveColumnType(string typeName)
    {
        if (!TypeCache.TryGetValue(typeName, out var cachedType))
        {
            // Type.GetType resolves names from the core library or the calling assembly, or with
            // an assembly-qualified name; other names are looked up in the loaded assemblies, e.g.
            // System.Data.DataTable of a nested table, and unresolved names fall back to string.
            cachedType = Model.Converters.DataTableConverter.FindType(typeName) ?? typeof(string);
            // Validation runs before caching, so a rejected name is never stored and throws again
            // every time it appears.
            if (!IsSupportedColumnType(cachedType))
                throw new JsonException($"Unsupported column type '{typeName}' in DataTable");
            TypeCache[typeName] = cachedType;
        }
        return cachedType;
    }

    /// <summary>
    /// After array levels are stripped, the type must be string, object, DataTable or a non-generic
    /// value type. So int[][] reduces to int and passes, while Nullable&lt;int&gt; or a class such
    /// as Uri is rejected.
    /// </summary>
    private static bool IsSupportedColumnType(Type type)
    {
        while (type.IsArray)
            type = type.GetElementType()!;

        return type == typeof(string)
            || type == typeof(object)
            || type == typeof(DataTable)
            || (type.IsValueType && !type.IsGenericType);
    }

    /// <summary>
    /// Splits at the first '|': "Price|System.Decimal" gives ("Price", "System.Decimal"), and
    /// "Price" gives ("Price", "").
    /// </summary>
    private static (string name, string typeName) ParseColumnNameType(string columnNameType)
    {
        int separatorIndex = columnNameType.IndexOf('|');
        if (separatorIndex >= 0)
        {
            return (columnNameType[..separatorIndex], columnNameType[(separatorIndex + 1)..]);
        }
        return (columnNameType, "");
    }

    /// <summary>
    /// Turns the current value token into the object stored in a row field, based on the column
    /// type. The checks run in order, so a null token becomes DBNull for every column type.
    /// </summary>
    private static object ReadColumnValue(ref Utf8JsonReader reader, DataColumn column, JsonSerializerOptions options)
    {
        if (reader.TokenType == JsonTokenType.Null)
        {
            return DBNull.Value;
        }

        // Only the string form takes this path; a decimal column holding a JSON number falls
        // through to the serializer below.
        if (column.DataType == typeof(decimal) && reader.TokenType == JsonTokenType.String)
        {
            return Convert.ToDecimal(reader.GetString(), EnUs);
        }

        // A nested table is always read into a plain DataTable, in either layout, by the same
        // readers as the outer table.
        if (column.DataType == typeof(DataTable))
        {
            return ReadNestedDataTable(ref reader, options);
        }

        // byte[] is left to the serializer, which treats it as a base64 string rather than a JSON
        // array.
        if (column.DataType.IsArray && column.DataType != typeof(byte[]))
        {
            // Elements are read as values of the element type and copied into a typed array;
            // object[] keeps the raw JSON values.
            return ReadArray(ref reader, column.DataType.GetElementType()!, options);
        }

        // A null result is stored as DBNull, the value a DataRow uses for an empty field.
        return JsonSerializer.Deserialize(ref reader, column.DataType, options) ?? DBNull.Value;
    }

    private static DataTable ReadNestedDataTable(ref Utf8JsonReader reader, JsonSerializerOptions options)
    {
        var nestedTable = new DataTable();

        if (reader.TokenType == JsonTokenType.StartObject)
        {
            ReadCompactFormat(ref reader, nestedTable, options);
        }
        else if (reader.TokenType == JsonTokenType.StartArray)
        {
            ReadLegacyFormat(ref reader, nestedTable, options);
        }
        else
        {
            throw new JsonException("Expected StartObject or StartArray for nested DataTable");
        }

        return nestedTable;
    }

    /// <summary>
    /// Builds a new array of the column's element type from a JSON array, e.g. [1,2,3] in an int[]
    /// column gives an int[] of length 3, and leaves the reader on the array's EndArray.
    /// </summary>
    private static Array ReadArray(ref Utf8JsonReader reader, Type elementType, JsonSerializerOptions options)
    {
        if (reader.TokenType != JsonTokenType.StartArray)
            throw new JsonException("Expected StartArray for array column");

        var list = new List<object?>();
        while (reader.Read() && reader.TokenType != JsonTokenType.EndArray)
        {
            // For an object element type each element is taken as GetReaderValue reads it, which
            // throws on nested arrays or objects. Other element types are deserialized one element
            // at a time.
            list.Add(elementType == typeof(object) ? GetReaderValue(ref reader) : JsonSerializer.Deserialize(ref reader, elementType, options));
        }

        // Values are gathered in a list first because JSON gives no length up front; the array is
        // then sized to the element count.
        var array = Array.CreateInstance(elementType, list.Count);
        ((System.Collections.ICollection)list).CopyTo(array, 0);
        return array;
    }

    /// <summary>
    /// Guesses a column type from a legacy row's first value without consuming it. Only the
    /// StartArray case reads ahead, and it does so on a copy of the reader.
    /// </summary>
    private static Type InferColumnType(ref Utf8JsonReader reader)
    {
        switch (reader.TokenType)
        {
            case JsonTokenType.Number:
                // A value that fits in an int is typed int, one that fits in a long is typed long,
                // so a later value above int range fails when it is stored in an int column.
                if (reader.TryGetInt32(out _)) return typeof(int);
                if (reader.TryGetInt64(out _)) return typeof(long);
                return typeof(decimal);
            case JsonTokenType.String:
                if (reader.TryGetDateTime(out _)) return typeof(DateTime);
                return typeof(string);
            case JsonTokenType.True:
            case JsonTokenType.False:
                return typeof(bool);
            case JsonTokenType.StartArray:
                // Utf8JsonReader is a struct, so this copy advances on its own and the caller's
                // reader stays on StartArray for ReadColumnValue.
                var peekReader = reader;
                peekReader.Read();
                if (peekReader.TokenType == JsonTokenType.StartObject)
                    return typeof(DataTable);
                // Only the first element counts: [1, 2] gives int[], [[1]] gives int[][], and an
                // empty [] reaches the default case and gives string[].
                var elementType = InferColumnType(ref peekReader);
                return elementType.MakeArrayType();
            default:
                // A null first value also types the column as string.
                return typeof(string);
        }
    }

    /// <summary>
    /// Maps a scalar token to a boxed value for object[] columns and picks the narrowest number
    /// type: 7 gives int, 3000000000 gives long, 1.5 gives decimal, and only numbers outside
    /// decimal range become double.
    /// </summary>
    private static object? GetReaderValue(ref Utf8JsonReader reader)
    {
        switch (reader.TokenType)
        {
            case JsonTokenType.String: return reader.GetString();
            case JsonTokenType.Number:
                if (reader.TryGetInt32(out int i)) return i;
                if (reader.TryGetInt64(out long l)) return l;
                if (reader.TryGetDecimal(out decimal d)) return d;
                return reader.GetDouble();
            case JsonTokenType.True: return true;
            case JsonTokenType.False: return false;
            case JsonTokenType.Null: return null;
            default: throw new JsonException($"Unexpected token {reader.TokenType} in array column");
        }
    }
}
