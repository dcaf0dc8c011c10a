using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Name of a scope
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class ScopeName
    {
    }
}
