/*
 * Adjusts Json.NET property contracts. A string property missing from input JSON is filled with
 * "", and a string property equal to "" is left out of output, while every other property is
 * always written.
 */
namespace Cyritia.Main.Model.NewtosoftJson.Resolvers {
    using System.Collections.Generic;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;

    public class DefaultValuesContractResolver : DefaultContractResolver {
        #region Members
        #endregion Members

        #region Protected override functions

        protected override IList<JsonProperty> CreateProperties(System.Type type, MemberSerialization memberSerialization) {
            IList<JsonProperty> properties = base.CreateProperties(type, memberSerialization);
            foreach (JsonProperty p in properties) {
                if (p.PropertyType == typeof(string)) {
                    p.DefaultValue = "";
                    p.DefaultValueHandling = DefaultValueHandling.Populate;
                    p.NullValueHandling = NullValueHandling.Include;
                    // The CLR property is looked up by the JSON property name. When the two names
                    // differ, or the member is a field, pi is null, val is null, and the property
                    // is always written.
                    var pi = type.GetProperty(p.PropertyName);
                    p.ShouldSerialize = (instance) => {
                        var val = pi?.GetValue(instance);
                        // Only an exact "" is skipped; null passes the test and, with
                        // NullValueHandling.Include, is written as null.
                        return (string)val != "";
                    };
                } else {
                    // Setting ShouldSerialize here replaces any predicate the base resolver set
                    // for the property.
                    p.ShouldSerialize = (instance) => { return true; };
                }
            }
            return properties;
        }

        #endregion Protected override functions
    }
}
