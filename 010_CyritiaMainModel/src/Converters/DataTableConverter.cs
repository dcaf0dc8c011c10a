/*
 * Converts DataTable and DataSet values to and from JSON for Newtonsoft.Json. A table is written
 * as an array of row objects whose property names join the column name and its .NET type name with
 * '|', and a set is written as an object holding one such array per table. ReadJson walks the
 * tokens and CreateRow builds each row, adding a column the first time its name appears. That
 * column is typed from the header when one is present, or inferred from the token otherwise.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Cyritia.Main.Model.Converters
{
    public class DataTableConverter : JsonConverter
    {
        /// <summary>
        /// Maps a header type name to its resolved Type, so the lookup and check run once per name
        /// and the map is shared by every instance; a rejected name throws before it is stored.
        /// </summary>
        private static readonly ConcurrentDictionary<string, Type> _types = new ConcurrentDictionary<string, Type>();

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
            {
                writer.WriteNull();
                return;
            }

            // If we've got a table, make it an array, and if we've got
            // a set, we need an object instead, with tables as properties.
            if (value is DataSet ds)
            {
                writer.WriteStartObject();
                var c = 0;
                foreach (var t in ds.Tables)
                {
                    // Tables are named by position (Table0, Table1 and so on), and reading takes
                    // these property names as table names, so original names do not survive a
                    // round trip.
                    writer.WritePropertyName($"Table{c}");
                    WriteJson(writer, t, serializer);
                    c++;
                }

                writer.WriteEndObject();

                return;
            }

            var table = (DataTable) value;

            writer.WriteStartArray();
            foreach (DataRow row in table.Rows)
            {
                writer.WriteStartObject();
                foreach (DataColumn column in row.Table.Columns)
                {
                    var value1 = row[column];
                    // With NullValueHandling.Ignore a null cell is left out of the row object; on
                    // reading, a column absent from every row is never created.
                    if (serializer.NullValueHandling == NullValueHandling.Ignore && 
                        (value1 == null || 
                        value1 == DBNull.Value))
                    {
                        continue;
                    }

                    // For example, a decimal column Price is written as "Price|System.Decimal".
                    var columnName = $"{column.ColumnName}|{column.DataType.FullName}";
                    writer.WritePropertyName(columnName);
                    serializer.Serialize(writer, value1,column.DataType);
                }

                writer.WriteEndObject();
            }
            writer.WriteEndArray();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {

            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            if (objectType == typeof(DataSet))
            {
                var ds = existingValue as DataSet ?? new DataSet();
                // Moves from the set's StartObject to its first property name; each nested call
                // returns on its table's EndArray, and the Read below reaches the next name or
                // EndObject.
                reader.Read();
                while (reader.TokenType == JsonToken.PropertyName)
                {
                    ds.Tables.Add((DataTable) ReadJson(reader, typeof(DataTable), null, serializer));
                    reader.Read();
                }
                return ds;
            }

            // Base on DataTable type, but if we don't have one, grab the type
            // from the given type and create an instance using options.
            DataTable result = existingValue as DataTable ?? (objectType == typeof(DataTable) ? new DataTable() : (DataTable) Activator.CreateInstance(objectType));

            // Given a property name, assume that this is our table name.
            if (reader.TokenType == JsonToken.PropertyName)
            {
                // Inside a set the reader stands on the property name; reading past it reaches the
                // table's StartArray, or a null that yields an empty named table.
                result.TableName = (string) reader.Value;
                reader.Read();
                if (reader.TokenType == JsonToken.Null) return result;
            }

            // Moves from StartArray to the first row's StartObject, or straight to EndArray for an
            // empty table.
            reader.Read();
            while (reader.TokenType != JsonToken.EndArray)
            {
                CreateRow(reader, result,serializer);
                reader.Read();
            }

            return result;
        }

        private static void CreateRow(JsonReader reader, DataTable dt,JsonSerializer serializer)
        {
            var row = dt.NewRow();

            // Then we'll have a property name per column...
            reader.Read();
            while (reader.TokenType == JsonToken.PropertyName)
            {
                var propertyName = (string) reader.Value;
                reader.Read();
                var propertyDataType = "";

                //If we have specified type in the column name we use that to instantiate the type
                if (propertyName.Contains("|"))
                {
                    // Only the text before the first '|' is the column name and only the next part
                    // is the type name; further parts are ignored.
                    var columnInfo = propertyName.Split('|');
                    propertyName = columnInfo[0];
                    if (columnInfo.Length > 1)
                    {
                        propertyDataType = columnInfo[1];
                    }
                }

                // Columns are created lazily, so the first row that mentions a name fixes that
                // column's type for all later rows.
                var col = dt.Columns[propertyName];
                if (col == null)
                {
                    Type t;
                    if (propertyDataType.Length > 0)
                    {

                        if (!_types.TryGetValue(propertyDataType, out t))
                        {
                            t = FindType(propertyDataType);
                            // A resolved type must pass IsColumnDataType, so the header cannot
                            // choose an arbitrary type for the column.
                            if (t != null && !IsColumnDataType(t))
                                throw new JsonSerializationException($"Unsupported column data type '{propertyDataType}' when reading DataTable");
                            _types[propertyDataType] = t;
                        }

                       
                    }
                    else
                    {
                        //If no data type has been specified then we infer it
                        t = GetColumnDataType(reader);
                        // JSON integers arrive as long; a value in int range narrows the column to
                        // int, so 42 gives an int column while 3000000000 stays long.
                        if (t == typeof(long) && reader.Value is long n && n >= int.MinValue && n <= int.MaxValue)
                            t = typeof(int);
                        // Floating values are stored as decimal, so 1.1 makes a decimal column.
                        if (t == typeof(double))
                            t = typeof(decimal);
                    }

                    col = new DataColumn(propertyName, t);
                    dt.Columns.Add(col);
                }





                if (reader.TokenType == JsonToken.Null)
                {
                    row[propertyName] = DBNull.Value;
                }
                else if (col.DataType == typeof(DataTable))
                {
                    // When the column was just inferred, GetColumnDataType has already read past
                    // StartArray, so the reader may stand on it or on the first row.
                    if (reader.TokenType == JsonToken.StartArray)
                        reader.Read();
                    var dt2 = new DataTable();
                    while (reader.TokenType != JsonToken.EndArray)
                    {
                        CreateRow(reader, dt2, serializer);
                        reader.Read();
                    }
                    row[propertyName] = dt2;
                }
                else if (col.DataType.IsArray && col.DataType != typeof(byte[]))
                {
                    // As with nested tables, inference may already have moved the reader to the
                    // first element.
                    if (reader.TokenType == JsonToken.StartArray)
                        reader.Read();
                    var array = new List<object>();
                    while (reader.TokenType != JsonToken.EndArray)
                    {
                        array.Add(serializer.Deserialize(reader, col.DataType.GetElementType()));
                        reader.Read();
                    }
                    // Elements are collected as objects and then copied into an array of the
                    // element type, so the cell holds an int[] rather than object[].
                    Array destinationArray = Array.CreateInstance(col.DataType.GetElementType(), array.Count);
                    ((ICollection)array).CopyTo(destinationArray, 0);
                    row[propertyName] = destinationArray;
                }
                else
                {
                    // Other values are deserialized to the column type, and a missing value or
                    // null result is stored as DBNull.
                    object rowValue = reader.Value == null ? DBNull.Value : serializer.Deserialize(reader, col.DataType) ?? DBNull.Value;
                    row[propertyName] = rowValue;
                }
                reader.Read();
            }

            row.EndEdit();
            // The row is added only after every property is read, so a throw part way leaves the
            // table without it.
            dt.Rows.Add(row);
        }

        /// <summary>
        /// Type.GetType, else the type of that name in any loaded assembly, e.g.
        /// System.Data.DataTable of a nested table; null when none has it.
        /// </summary>
        internal static Type FindType(string name)
        {
            return Type.GetType(name) ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
        }

        internal static bool IsColumnDataType(Type t)
        {
            // Arrays qualify only with one dimension and a qualifying element type: int[] passes,
            // while int[,] and object[] do not.
            if (t.IsArray)
                return t.GetArrayRank() == 1 && IsColumnDataType(t.GetElementType());

            return t.IsPrimitive || t.IsEnum ||
                   t == typeof(string) || t == typeof(decimal) ||
                   t == typeof(DateTime) || t == typeof(DateTimeOffset) ||
                   t == typeof(TimeSpan) || t == typeof(Guid) ||
                   t == typeof(DataTable);
        }

        private static Type GetColumnDataType(JsonReader reader)
        {
            switch (reader.TokenType)
            {
                case JsonToken.Integer:
                case JsonToken.Float:
                case JsonToken.String:
                case JsonToken.Boolean:
                case JsonToken.Date:
                case JsonToken.Bytes:
                    return reader.ValueType;
                case JsonToken.Null:
                case JsonToken.Undefined:
                    // A null or undefined first value gives no type information, so the column
                    // defaults to string.
                    return typeof(string);
                case JsonToken.StartArray:
                    // Checks the first element: an object means a nested table, and anything else
                    // means an array of that element's type; an empty array reaches the default
                    // case and throws.
                    reader.Read();
                    if (reader.TokenType == JsonToken.StartObject)
                        return typeof (DataTable); // Nested datatable.
                    else
                        return GetColumnDataType(reader).MakeArrayType(); // Array of values
                default:
                    throw new JsonSerializationException("Unexpected JSON token when reading DataTable");
            }
        }

        public override bool CanConvert(Type valueType)
        {
            // Any DataTable subclass is accepted and, when no existing table is supplied, is
            // created with its parameterless constructor; DataSet must match exactly.
            return typeof(DataTable).IsAssignableFrom(valueType) || valueType == typeof(DataSet);
        }
    }
}
