using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// A time restriction
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class TimeRestriction
    {
    }
}
