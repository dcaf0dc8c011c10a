using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Code of a language
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class LanguageCode
    {
    }
}
