/*
 * Option enums for this namespace's location provider requests: output format, travel mode,
 * language, units and features to avoid. Each member carries a Description text, and Language
 * members also carry a two-letter code through the Language attribute.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Cyritia.Main.GisProvider.Attributes;
using System.ComponentModel;

namespace Cyritia.Main.GisProvider.Provider.Google
{
    public enum OutputFormat
    {
        [Description("Json")]
        Json,

        [Description("Xml")]
        Xml
    }

    public enum Mode
    {
        [Description("Driving")]
        Driving,

        [Description("Walking")]
        Walking,

        [Description("Bycycling")]
        Bicycling
    }

    public enum Language
    {
        [Language("en")]
        [Description("English")]
        En,

        [Language("fi")]
        [Description("Finnish")]
        Fi,

        [Language("sv")]
        [Description("Swedish")]
        Sv,
    }

    public enum Units
    {
        /// <summary>
        /// Metric is set explicitly to 0, so an uninitialized Units value reads as Metric.
        /// </summary>
        [Description("Metric")]
        Metric = 0,
        [Description("Imperial")]
        Imperial
    }

    public enum Avoid
    {
        [Description("Tolls")]
        Tolls,

        [Description("Highways")]
        Highways
    }
}
