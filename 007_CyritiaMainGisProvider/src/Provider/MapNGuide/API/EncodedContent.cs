using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Content encoded as text
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class EncodedContent
    {
    }
}
