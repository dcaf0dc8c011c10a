using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Id of a feature layer theme
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class ThemeId
    {
    }
}
