using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// A limitation of the returned information
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class ResultLimitation
    {
    }
}
