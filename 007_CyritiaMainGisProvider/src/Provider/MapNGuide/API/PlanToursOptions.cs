using System;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Options for planning tours
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class PlanToursOptions
    {
        /// <summary>
        /// Gets or Sets PlanningHorizon
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="planningHorizon", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "planningHorizon")]
        public StartEndInterval PlanningHorizon { get; set; }

        /// <summary>
        /// Gets or Sets Restrictions
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="restrictions", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "restrictions")]
        public TourRestrictions Restrictions { get; set; }

        /// <summary>
        /// Gets or Sets CalculationMode
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="calculationMode", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "calculationMode")]
        public TourPlanningCalculationMode CalculationMode { get; set; }

        /// <summary>
        /// An optional custom calculation mode configuration (in raw JSON format), which is used if &#x60;customCalculationMode&#x60; is set.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="customCalculationModeConfiguration", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "customCalculationModeConfiguration")]
        public EncodedContent CustomCalculationModeConfiguration { get; set; }

        /// <summary>
        /// Gets or Sets TweaksToObjective
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="tweaksToObjective", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "tweaksToObjective")]
        public TweaksToObjective TweaksToObjective { get; set; }

        /// <summary>
        /// Gets or Sets OrderGroupConsideration
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="orderGroupConsideration", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "orderGroupConsideration")]
        public OrderGroupConsideration OrderGroupConsideration { get; set; }

        /// <summary>
        /// Gets or Sets SingleStopPerCustomerSite
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="singleStopPerCustomerSite", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "singleStopPerCustomerSite")]
        public bool? SingleStopPerCustomerSite { get; set; }

        /// <summary>
        /// Gets or Sets ConsiderOrderPriorities
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="considerOrderPriorities", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonProperty(PropertyName = "considerOrderPriorities")]
        public bool? ConsiderOrderPriorities { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null members are written as nothing after the label, because
            // StringBuilder.Append(object) appends nothing for null. An unset bool? therefore
            // shows as a blank value rather than "False".
            var sb = new StringBuilder();
            // The "\n" separators are fixed and do not follow Environment.NewLine, so the output
            // is the same on every platform.
            sb.Append("class PlanToursOptions {\n");
            sb.Append("  PlanningHorizon: ").Append(this.PlanningHorizon).Append("\n");
            sb.Append("  Restrictions: ").Append(this.Restrictions).Append("\n");
            sb.Append("  CalculationMode: ").Append(this.CalculationMode).Append("\n");
            sb.Append("  CustomCalculationModeConfiguration: ").Append(this.CustomCalculationModeConfiguration).Append("\n");
            // Nested objects are printed through their own ToString, so each one adds its own
            // "class X {" block inside this one.
            sb.Append("  OrderGroupConsideration: ").Append(this.OrderGroupConsideration).Append("\n");
            sb.Append("  SingleStopPerCustomerSite: ").Append(this.SingleStopPerCustomerSite).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // Newtonsoft honours the DataMember and JsonProperty names, so the JSON keys are the
            // camelCase names such as "planningHorizon". EmitDefaultValue=false drops members that
            // are null.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    }
}
