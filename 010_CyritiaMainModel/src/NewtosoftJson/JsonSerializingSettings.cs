/*
 * Builds the project's shared Newtonsoft.Json configuration: one cached JsonSerializerSettings
 * from GetSetting, and two SetSetting overloads that apply the same options to given settings or
 * to a serializer. Both replace the existing converters with the four project converters, keep
 * dates as strings, preserve object references, and write "$type" where needed, resolving each one
 * through the nested binder. trimFields additionally sets the shared resolver and omits null and
 * default values.
 */
namespace Cyritia.Main.Model.NewtosoftJson {
    using Cyritia.Main.Model.NewtosoftJson.Converters;
    using Cyritia.Main.Model.NewtosoftJson.Resolvers;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;

    public class JsonSerializingSettings {
        #region Members

        private static readonly DefaultValuesContractResolver _resolver = new DefaultValuesContractResolver();
        private static readonly ProjectTypesBinder _binder = new ProjectTypesBinder();
        /// <summary>
        /// Static initializers run in text order, so _resolver and _binder must stay above this
        /// line; otherwise SetSetting would read them while they are still null.
        /// </summary>
        private static readonly JsonSerializerSettings _setting = SetSetting(new JsonSerializerSettings());

        #endregion Members

        #region Public functions

        /// <summary>
        /// Returns the same instance on every call, so changing it changes serialization for every
        /// caller.
        /// </summary>
        public static JsonSerializerSettings GetSetting() {
            return _setting;
        }

        public static JsonSerializerSettings SetSetting(JsonSerializerSettings settings, bool trimFields = true) {
            // A new list replaces any converters already on the settings.
            settings.Converters = new List<JsonConverter>() {
                new DataSetConverter(),
                new DataTableConverter(),
                new LocalDateConverter(),
                new LocalTimeConverter()
            };
            // Date-looking text stays a String token, so DataTableConverter infers string columns
            // for such values.
            settings.DateParseHandling = DateParseHandling.None;
            settings.DateTimeZoneHandling = DateTimeZoneHandling.Unspecified;
            settings.ReferenceLoopHandling = ReferenceLoopHandling.Ignore;
            settings.PreserveReferencesHandling = PreserveReferencesHandling.Objects;
            settings.TypeNameHandling = TypeNameHandling.Auto;
            settings.SerializationBinder = _binder;

            // When false, the resolver and the null and default handling keep whatever the passed
            // object already had.
            if (trimFields) {
                settings.ContractResolver = _resolver;
                settings.NullValueHandling = NullValueHandling.Ignore;
                settings.DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate;
            }

            return settings;
        }

        public static JsonSerializer SetSetting(JsonSerializer serializer, bool trimFields = true) {
            // Clearing first keeps repeated calls on one serializer from stacking duplicate
            // converters.
            serializer.Converters.Clear();
            serializer.Converters.Add(new DataSetConverter());
            serializer.Converters.Add(new DataTableConverter());
            serializer.Converters.Add(new LocalDateConverter());
            serializer.Converters.Add(new LocalTimeConverter());
            serializer.DateParseHandling = DateParseHandling.None;
            serializer.DateTimeZoneHandling = DateTimeZoneHandling.Unspecified;
            serializer.ReferenceLoopHandling = ReferenceLoopHandling.Ignore;
            serializer.PreserveReferencesHandling = PreserveReferencesHandling.Objects;
            serializer.TypeNameHandling = TypeNameHandling.Auto;
            serializer.SerializationBinder = _binder;
            if (trimFields) {
                serializer.ContractResolver = _resolver;
                serializer.NullValueHandling = NullValueHandling.Ignore;
                serializer.DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate;
            }
            return serializer;
        }
        #endregion Public functions

        #region Nested types

        /// <summary>
        /// Binds a "$type" name only to a type the project sends: a type of its own Cyritia.Main
        /// assemblies, a string or value type, or an array or System.Collections.Generic collection
        /// of these.
        /// </summary>
        private class ProjectTypesBinder : DefaultSerializationBinder {
            public override Type BindToType(string assemblyName, string typeName) {
                var type = base.BindToType(assemblyName, typeName);
                // A resolved type that fails the check raises an exception instead of being
                // returned.
                if (!IsProjectType(type)) {
                    throw new JsonSerializationException($"Type '{typeName}, {assemblyName}' is not allowed in JSON");
                }
                return type;
            }

            private static bool IsProjectType(Type type) {
                // E.g. List<string> passes through the generic and namespace checks, while an
                // array or List of a type outside these rules fails on its element or argument.
                if (type.IsArray) {
                    return IsProjectType(type.GetElementType());
                }
                if (type.IsGenericType && !type.GetGenericArguments().All(IsProjectType)) {
                    return false;
                }
                // Value types from any assembly pass, as does any type whose assembly full name
                // starts with "Cyritia.Main.", compared ordinally.
                return type.IsValueType || type == typeof(string) ||
                       type.Namespace == "System.Collections.Generic" ||
                       type.Assembly.FullName.StartsWith("Cyritia.Main.", StringComparison.Ordinal);
            }
        }

        #endregion Nested types
    }
}
