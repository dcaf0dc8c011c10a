/*
 * Writes a DataSet as one JSON object with one property per table, handing each table to
 * DataTableConverter. It reads such an object back into a new DataSet, or into a new instance of a
 * DataSet subclass.
 */
namespace Cyritia.Main.Model.NewtosoftJson.Converters {
    using Newtonsoft.Json;
    using System;
    using System.Data;

    public class DataSetConverter : JsonConverter<DataSet> {
        #region Public override functions

        public override void WriteJson(JsonWriter writer, DataSet value, JsonSerializer serializer) {
            var tableConverter = new DataTableConverter();
            var ds = value;

            writer.WriteStartObject();
            {
                var i = 0;
                foreach (DataTable table in ds.Tables) {
                    // Property names come from position, not from DataTable.TableName; two tables
                    // are written as Table0 and Table1.
                    writer.WritePropertyName($"Table{i++}");
                    tableConverter.WriteJson(writer, table, serializer);
                }
            }
            writer.WriteEndObject();
        }

        public override DataSet ReadJson(JsonReader reader, Type objectType, DataSet existingValue, bool hasExistingValue, JsonSerializer serializer) {
            // existingValue is ignored. A subclass type is built through its parameterless
            // constructor, so any tables that constructor adds can be matched by name below.
            var ds = (DataSet)(objectType == typeof(DataSet) ? new DataSet() : Activator.CreateInstance(objectType));
            var tableConverter = new DataTableConverter();

            // {
            reader.Read();
            while (reader.TokenType == JsonToken.PropertyName) {
                // Looking the table up by property name lets a table that already exists be filled
                // in place; when no table has that name, the indexer gives null and the table that
                // is read is added afterwards.
                var table = ds.Tables[(string)reader.Value];
                var exists = table != null;

                table = (DataTable)tableConverter.ReadJson(reader, typeof(DataTable), table, serializer);

                if (!exists) {
                    ds.Tables.Add(table);
                }

                // Moves to the next property name; an EndObject token ends the loop, so an empty
                // object {} yields a DataSet with no tables.
                reader.Read();
            }

            return ds;
        }

        #endregion Public override functions
    }
}
