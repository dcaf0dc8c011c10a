/*
 * Lets System.Text.Json write a Type as its FullName string and read it back with Type.GetType,
 * which returns null for an unknown name. Without an assembly name, that lookup searches only the
 * calling assembly and the core library.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model.Json.Converters
{
    public class TypeConverter : JsonConverter<Type>
    {
        public override Type Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            var typeName = reader.GetString();
            return Type.GetType(typeName);
        }

        public override void Write(Utf8JsonWriter writer, Type value, JsonSerializerOptions options)
        {
            var typeName = value.FullName;
            writer.WriteStringValue(typeName);
        }
    }
}
