/*
 * Adapts NodaTime's Json.NET LocalTime converter to the generic JsonConverter<LocalTime?> form,
 * forwarding reads and writes to it.
 */
namespace Cyritia.Main.Model.NewtosoftJson.Converters {
    using Newtonsoft.Json;
    using NodaTime;
    using NodaTime.Serialization.JsonNet;
    using System;

    public class LocalTimeConverter : JsonConverter<LocalTime?> {
        #region Public override functions

        public override LocalTime? ReadJson(JsonReader reader, Type objectType, LocalTime? existingValue, bool hasExistingValue, JsonSerializer serializer) {
            // hasExistingValue is dropped because the wrapped non-generic converter takes no such
            // argument; its object result is cast back to LocalTime?.
            return (LocalTime?)NodaConverters.LocalTimeConverter.ReadJson(reader, objectType, existingValue, serializer);
        }

        public override void WriteJson(JsonWriter writer, LocalTime? value, JsonSerializer serializer) {
            NodaConverters.LocalTimeConverter.WriteJson(writer, value, serializer);
        }

        #endregion Public override functions
    }
}
