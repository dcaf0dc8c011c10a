/*
 * Builds the application's System.Text.Json options once, into a static field, and ApplySettings
 * gives other option instances the same setup. The setup is a type resolver whose modifiers add
 * "$type" polymorphism for two model base types and empty-string handling for strings, plus
 * NodaTime configuration and a fixed converter list. Derived types are found by reflection over
 * the assemblies loaded when ApplySettings runs, so types in assemblies loaded later are unknown
 * to those options.
 */
using Microsoft.Maui.Graphics;
using NodaTime;
using NodaTime.Serialization.SystemTextJson;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Model.Json.Converters;
using System.Data;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Cyritia.Main.Model.Json;

public static class JsonSerializingSettings
{
    private static readonly JsonSerializerOptions _options = CreateOptions();

    public static JsonSerializerOptions GetOptions() => _options;

    /// <summary>
    /// Applies application JSON settings to the given <see cref="JsonSerializerOptions"/> instance:
    /// converters, naming policy, formatting, and polymorphic type handling.
    /// </summary>
    public static void ApplySettings(JsonSerializerOptions options)
    {
        // A null naming policy keeps property names exactly as declared.
        options.PropertyNamingPolicy = null!;
        // Reference cycles are written as null instead of raising an exception.
        options.ReferenceHandler = ReferenceHandler.IgnoreCycles;
        // Null, zero, false and other default values are left out on write.
        options.DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingDefault;
        options.WriteIndented = false; // compact format
        // "$type" may appear anywhere in an object, not only as its first property.
        options.AllowOutOfOrderMetadataProperties = true;
        options.IncludeFields = true;
        // 1) Resolver with the polymorphic configuration for the model base types
        var resolverWithPolymorphism = new DefaultJsonTypeInfoResolver();

        // For each type, modifiers run in the order added: polymorphism for the two base types,
        // then string handling for every object type.
        resolverWithPolymorphism.Modifiers.Add(
            ConfigureBasePolymorphism<CacheItemModelBase>(GetAllowedDerivedTypes<CacheItemModelBase>())
        );
        resolverWithPolymorphism.Modifiers.Add(
            ConfigureBasePolymorphism<ModelBase>(GetAllowedDerivedTypes<ModelBase>())
        );
        resolverWithPolymorphism.Modifiers.Add(TrimDefaultValues);

        options.TypeInfoResolver = resolverWithPolymorphism;

        // 2) Add NodaTime support
        options.ConfigureForNodaTime(DateTimeZoneProviders.Tzdb);

        // 3) Replace the converters with the custom set (order matters: put more specific ones before fallback)
        options.Converters.Clear();
        // The Clear above also removes converters that ConfigureForNodaTime put in this list, so
        // among NodaTime types only LocalDate and LocalTime, added below, keep converters.
        options.Converters.Add(new Converters.TypeConverter());
        options.Converters.Add(new DataSetConverter());
        options.Converters.Add(new DataTableConverter());
        options.Converters.Add(new MauiColorJsonConverter());
        options.Converters.Add(new JsonStringEnumConverter());          // keeps enum-as-string behavior

        // Fixed DateTime conversion without offset
        options.Converters.Add(new DateTimeNoOffsetConverter());
        options.Converters.Add(new NullableDateTimeNoOffsetConverter());

        // Add the standard Unit Date time like we use in the system.
        options.Converters.Add(NodaConverters.LocalDateConverter);
        options.Converters.Add(NodaConverters.LocalTimeConverter);
        
        options.Converters.Add(new DBNullConverter());
        // The first converter whose CanConvert matches is used, and a JsonConverter<object?>
        // matches only the declared type object, so this one handles object-typed members only.
        options.Converters.Add(new ObjectConverter());          // keep last as fallback
    }

    public static JsonSerializerOptions CreateOptions()
    {
        var options = new JsonSerializerOptions();
        ApplySettings(options);          // this calls options.ConfigureForNodaTime(DateTimeZoneProviders.Tzdb)
        return options;
    }

    /// <summary>
    /// String properties with null or empty values are not written. On read, both a JSON null and a
    /// missing property end as "". For example, {} gives Name == "" for a settable string Name that
    /// starts out null.
    /// </summary>
    private static void TrimDefaultValues(JsonTypeInfo typeInfo)
    {
        if (typeInfo.Kind != JsonTypeInfoKind.Object) return;

        var postDeserializeFixups = new List<(Func<object, object?>? getter, Action<object, object?> setter, Func<object> defaultValue)>();

        foreach (var prop in typeInfo.Properties)
        {
            if (prop.PropertyType == typeof(string))
            {
                prop.ShouldSerialize = (_, value) => !string.IsNullOrEmpty((string?)value);

                var originalSet = prop.Set;
                if (originalSet is not null)
                {
                    prop.Set = (obj, value) =>
                    {
                        originalSet(obj, value ?? "");
                    };

                    if (prop.Get is not null)
                    {
                        // Only properties with both a getter and a setter get the after-read
                        // check, which has to read the value before replacing it.
                        postDeserializeFixups.Add((prop.Get!, originalSet, () => ""));
                    }
                }
            }
        }

        if (postDeserializeFixups.Count > 0)
        {
            var originalOnDeserialized = typeInfo.OnDeserialized;
            // The fixups run before any OnDeserialized callback set earlier, so that callback sees
            // the filled-in strings.
            typeInfo.OnDeserialized = obj =>
            {
                foreach (var (getter, setter, defaultValue) in postDeserializeFixups)
                {
                    if (getter!(obj) is null)
                        setter(obj, defaultValue());
                }
                originalOnDeserialized?.Invoke(obj);
            };
        }
    }

    private static Action<JsonTypeInfo> ConfigureBasePolymorphism<TBase>(
    IReadOnlyDictionary<string, Type> discriminatorToType)
    {
        return ti =>
        {
            // Only the exact base type gets these options; derived instances use them when the
            // declared type is the base.
            if (ti.Type != typeof(TBase)) return;

            // An unknown "$type" on read, or a runtime type missing from the list on write, throws
            // instead of falling back to the base type.
            ti.PolymorphismOptions = new JsonPolymorphismOptions
            {
                TypeDiscriminatorPropertyName = "$type",
                IgnoreUnrecognizedTypeDiscriminators = false,
                UnknownDerivedTypeHandling = JsonUnknownDerivedTypeHandling.FailSerialization
            };

            foreach (var kv in discriminatorToType)
            {
                // kv.Key: discriminator (use FullName = "Namespace.Type")
                // kv.Value: CLR type
                ti.PolymorphismOptions!.DerivedTypes.Add(
                    new JsonDerivedType(kv.Value, kv.Key));
            }
        };
    }

    /// <summary>
    /// Collects every non-abstract type assignable to T, including T itself when it is concrete,
    /// keyed by FullName. ToDictionary throws if two loaded assemblies define the same FullName.
    /// </summary>
    private static Dictionary<string, Type> GetAllowedDerivedTypes<T>()
    {
        var baseType = typeof(T);

        var candidates = AppDomain.CurrentDomain.GetAssemblies()
            .SelectMany(a => SafeGetTypes(a))
            .Where(t => !t.IsAbstract && baseType.IsAssignableFrom(t));

        // Key = FullName (stable across assemblies/namespaces)
        return candidates.ToDictionary(t => t.FullName!, t => t);
    }

    private static IEnumerable<Type> SafeGetTypes(Assembly a)
    {
        // When some types fail to load, the types that did load are still returned.
        try { return a.GetTypes(); }
        catch (ReflectionTypeLoadException ex) { return ex.Types.Where(t => t != null)!; }
    }
}
