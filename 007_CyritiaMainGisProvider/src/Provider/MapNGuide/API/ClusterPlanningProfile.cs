using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide.API
{
    /// <summary>
    /// Profile for cluster planning
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class ClusterPlanningProfile
    {
    }
}
