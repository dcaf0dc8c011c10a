/*
 * Adapts NodaTime's Json.NET LocalDate converter to the generic JsonConverter<LocalDate?> form,
 * forwarding reads and writes to it.
 */
namespace Cyritia.Main.Model.NewtosoftJson.Converters {
    using Newtonsoft.Json;
    using NodaTime;
    using NodaTime.Serialization.JsonNet;

    using System;

    public class LocalDateConverter : JsonConverter<LocalDate?> {
        #region Public override functions

        public override LocalDate? ReadJson(JsonReader reader, Type objectType, LocalDate? existingValue, bool hasExistingValue, JsonSerializer serializer) {
            // hasExistingValue is dropped because the wrapped non-generic converter takes no such
            // argument; its object result is cast back to LocalDate?.
            return (LocalDate?)NodaConverters.LocalDateConverter.ReadJson(reader, objectType, existingValue, serializer);
        }

        public override void WriteJson(JsonWriter writer, LocalDate? value, JsonSerializer serializer) {
            NodaConverters.LocalDateConverter.WriteJson(writer, value, serializer);
        }
        #endregion Public override functions
    }
}
