using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    /// <summary>
    /// Carries the whole region to store; scope comes from the model.
    /// </summary>
    public class RegionSaveParameter
    {
        public Region mod { get; set; }
    }
}
