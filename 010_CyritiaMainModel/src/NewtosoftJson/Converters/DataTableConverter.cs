/*
 * Converts a DataTable to and from a JSON array with one object per row. Writing names each
 * property "column|type full name", and reading splits that back apart. A column missing from the
 * table is created either from the named type, which is cached in a static dictionary shared by
 * every instance, or from the type of the JSON token. CreateRow reads one row object and calls
 * itself for nested table columns. Reading expects the reader on the array's StartArray, or on a
 * property name just before it.
 */
namespace Cyritia.Main.Model.NewtosoftJson.Converters {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Collections.Concurrent;
    using System.Globalization;

    using Newtonsoft.Json;

    public class DataTableConverter: JsonConverter<DataTable> {
        #region Members

        /// <summary>
        /// Maps the type text after '|' to its resolved Type, shared across threads and instances;
        /// only names that resolved to a non-null type are stored.
        /// </summary>
        private static readonly ConcurrentDictionary<string, Type> _types = new ConcurrentDictionary<string, Type>();

        #endregion Members

        #region Public override functions

        /// <summary>
        /// A JSON null gives null; otherwise rows and any new columns are added to existingValue
        /// when one is given.
        /// </summary>
        public override DataTable? ReadJson(JsonReader reader, Type objectType, DataTable? existingValue, bool hasExistingValue, JsonSerializer serializer) {
            if (reader.TokenType == JsonToken.Null) {
                return null;
            }

            DataTable dt;

            // Use existing table if provided
            if (existingValue != null) {
                dt = existingValue;
            } else {
                // Any other objectType must be a DataTable subclass with a parameterless
                // constructor, since the created instance is cast to DataTable.
                dt = (DataTable) (objectType == typeof(DataTable) ? new DataTable() : Activator.CreateInstance(objectType));
            }

            // Handle PropertyName tokens (when table is nested)
            if (reader.TokenType == JsonToken.PropertyName) {
                // The property name becomes TableName, and a null value after it yields an empty
                // table rather than null.
                dt.TableName = (string) reader.Value;
                reader.Read();

                if (reader.TokenType == JsonToken.Null) {
                    return dt;
                }
            }

            // Move to the first token inside the array
            reader.Read();

            // Read rows until the end of the array
            while (reader.TokenType != JsonToken.EndArray) {
                // Each pass starts on a row's StartObject; CreateRow leaves the reader on its
                // EndObject, and Read moves on to the next row or to EndArray.
                CreateRow(reader, dt, serializer);
                reader.Read();
            }

            return dt;
        }

        public override void WriteJson(JsonWriter writer, DataTable value, JsonSerializer serializer) {
            if (value == null) {
                writer.WriteNull();
                return;
            }

            var table = value;
            writer.WriteStartArray();
            foreach (DataRow row in table.Rows) {
                writer.WriteStartObject();
                foreach (DataColumn column in row.Table.Columns) {
                    var columnVal = row[column];
                    // Well now a work around to convert decimal sep to point.

                    var columnValWebUs = columnVal;

                    // Decimals are formatted with en-US culture so the separator is a point
                    // whatever the thread culture, e.g. 1234.5 gives "1234.5"; DBNull passes
                    // through unchanged.
                    if (column.DataType == typeof(decimal) && columnVal != null && columnVal != DBNull.Value) {
                        var cultureUs = new CultureInfo("en-US");
                        columnValWebUs = Convert.ToString(columnVal, cultureUs);
                    }

                    // In Json table names are weak from design influences, so we hack type in the name field
                    var nameType = $"{column.ColumnName}|{column.DataType.FullName}";
                    // E.g. a decimal column "Price" writes the property "Price|System.Decimal",
                    // which CreateRow splits back into name and type.
                    writer.WritePropertyName(nameType);
                    serializer.Serialize(writer, columnValWebUs, column.DataType);
                }

                writer.WriteEndObject();
            }

            writer.WriteEndArray();
        }

        #endregion Public override functions

        #region Private functions

        /// <summary>
        /// Enters on a row's StartObject and leaves on its EndObject. A column is added the first
        /// time its name appears, so column types come from the first row that carries each
        /// property.
        /// </summary>
        private static void CreateRow(JsonReader reader, DataTable dt, JsonSerializer serializer) {
            var row = dt.NewRow();

            // {
            reader.Read();
            while (reader.TokenType == JsonToken.PropertyName) {
                var name = (string)reader.Value;
                var colName = name;
                reader.Read();
                var colType = "";

                // Change type to column name, when it was registered in WriteJson to overcome a weak design
                if (colName.Contains('|')) {
                    // "A|System.String" gives colName "A" and colType "System.String"; any further
                    // '|' pieces are ignored.
                    var colArray = colName.Split('|');
                    colName = colArray[0];
                    if (colArray.Length > 1) {
                        colType = colArray[1];
                    }
                }

                // An existing column keeps its own type, and the type text in the name is ignored.
                var col = dt.Columns[colName];
                if (col == null) {
                    Type valueType = null;
                    if (colType.Length > 0) {
                        // A cache hit skips both the lookup and the type check below.
                        if (!_types.TryGetValue(colType, out valueType)) {
                            valueType = Model.Converters.DataTableConverter.FindType(colType);
                            // Only the column types a writer writes, those accepted by IsColumnDataType and
                            // object, may be created from a name in the JSON.
                            if (valueType != null && valueType != typeof(object) && !Model.Converters.DataTableConverter.IsColumnDataType(valueType)) {
                                throw new JsonSerializationException($"Unsupported column data type '{colType}' when reading DataTable");
                            }
                            if (valueType != null) {
                                _types[colType] = valueType;
                            }
                        }
                    } else {
                        // With no type in the name, the type comes from the current token; for an
                        // array this also advances the reader.
                        valueType = GetColumnDataType(reader);
                        // Changed because of a lack of implicit cast.
                        if (valueType == typeof(Int64) && reader.Value is long n && n >= int.MinValue && n <= int.MaxValue) valueType = typeof(Int32);
                        if (valueType == typeof(Double)) valueType = typeof(decimal);
                        if (valueType == typeof(DateTime)) valueType = typeof(System.DateTime);

                    }
                    col = new DataColumn(colName, valueType);
                    dt.Columns.Add(col);
                }

                if (reader.TokenType == JsonToken.Null) {
                    row[colName] = DBNull.Value;
                } else if (col.DataType == typeof(DataTable)) {
                    // When the type was inferred, GetColumnDataType has already moved past
                    // StartArray, so the reader may already be on the first row.
                    if (reader.TokenType == JsonToken.StartArray) {
                        reader.Read();
                    }

                    // The nested table is always new and is filled with the same row loop as
                    // ReadJson.
                    var dt2 = new DataTable();
                    while (reader.TokenType != JsonToken.EndArray) {
                        CreateRow(reader, dt2, serializer);
                        reader.Read();
                    }

                    row[colName] = dt2;
                } else if (col.DataType.IsArray && col.DataType != typeof(byte[])) {
                    if (reader.TokenType == JsonToken.StartArray) {
                        reader.Read();
                    }

                    // Elements are deserialized one by one as the element type, then copied into a
                    // typed array, e.g. [1,2] in an Int64[] column gives long[] {1, 2}.
                    var list = new List<object>();
                    while (reader.TokenType != JsonToken.EndArray) {
                        list.Add(serializer.Deserialize(reader, col.DataType.GetElementType()));
                        reader.Read();
                    }

                    var arr = Array.CreateInstance(col.DataType.GetElementType(), list.Count);
                    ((System.Collections.ICollection)list).CopyTo(arr, 0);
                    row[colName] = arr;
                } else {
                    // An undefined token and a null result are both stored as DBNull.
                    row[colName] = reader.TokenType == JsonToken.Undefined
                        ? (object)DBNull.Value
                        : serializer.Deserialize(reader, col.DataType) ?? DBNull.Value;
                }

                // Moves to the next PropertyName, or to EndObject, which ends the loop.
                reader.Read();
            }
            row.EndEdit();
            dt.Rows.Add(row);
        }

        /// <summary>
        /// Maps the current token to a column type. For StartArray it reads one token ahead:
        /// [{...}] gives DataTable and ["a"] gives String[], while [] reaches EndArray and throws.
        /// </summary>
        private static Type GetColumnDataType(JsonReader reader) {
            switch (reader.TokenType) {
                case JsonToken.Integer:
                case JsonToken.Float:
                case JsonToken.String:
                case JsonToken.Boolean:
                case JsonToken.Date:
                case JsonToken.Bytes:
                    return reader.ValueType;
                case JsonToken.Null:
                case JsonToken.Undefined:
                    // A null first value gives a string column.
                    return typeof(String);
                case JsonToken.StartArray:
                    reader.Read();
                    if (reader.TokenType == JsonToken.StartObject)
                        return typeof(DataTable);
                    var colType = GetColumnDataType(reader);
                    return colType.MakeArrayType();
                default:
                    throw new JsonSerializationException("Unexpected JSON token when reading DataTable");
            }
        }

        #endregion Private functions
    }
}
