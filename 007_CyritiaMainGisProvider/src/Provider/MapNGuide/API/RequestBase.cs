using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Base type for all request types
    /// </summary>
    public abstract class RequestBase
    {
        /// <summary>
        /// Scope in which to execute a service
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="scope", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "scope")]
        public ScopeName Scope { get; set; }

        /// <summary>
        /// ID of a profile that is stored with query profile namespace
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="storedProfile", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "storedProfile")]
        public string StoredProfile { get; set; }

        /// <summary>
        /// The request profile specifying the configuration of the server.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="requestProfile", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "requestProfile")]
        public RequestProfile RequestProfile { get; set; }

        /// <summary>
        /// Will give format information that is used when input and output coordinates are given / returned.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="coordinateFormat", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "coordinateFormat")]
        public CoordinateFormat CoordinateFormat { get; set; }

        /// <summary>
        /// Specifies options for returned geometries.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="geometryOptions", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "geometryOptions")]
        public GeometryOptions GeometryOptions { get; set; }

        /// <summary>
        /// Parameters, which control timeout behavior of the processing.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="timeouts", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "timeouts")]
        public Timeouts Timeouts { get; set; }

        /// <summary>
        /// An optional user-defined log text.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="userLogs", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "userLogs")]
        public List<string> UserLogs { get; set; }

        /// <summary>
        /// JSON type descriminator
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="$type", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "$type")]
        public string Type { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The header reads "RequestBase" even when a derived request is printed, and members
            // added by derived types are not shown.
            var sb = new StringBuilder();
            sb.Append("class RequestBase {\n");
            sb.Append("  Scope: ").Append(this.Scope).Append("\n");
            sb.Append("  StoredProfile: ").Append(this.StoredProfile).Append("\n");
            sb.Append("  RequestProfile: ").Append(this.RequestProfile).Append("\n");
            sb.Append("  CoordinateFormat: ").Append(this.CoordinateFormat).Append("\n");
            sb.Append("  GeometryOptions: ").Append(this.GeometryOptions).Append("\n");
            sb.Append("  Timeouts: ").Append(this.Timeouts).Append("\n");
            // UserLogs prints as the list's type name, not its log lines.
            sb.Append("  UserLogs: ").Append(this.UserLogs).Append("\n");
            // Type is the "$type" discriminator. It is printed as set and is not filled in from
            // the runtime type here.
            sb.Append("  Type: ").Append(this.Type).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // Serializes the runtime derived type, so its own members appear next to these.
            // "$type" is written only when Type has been set.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    }
}
