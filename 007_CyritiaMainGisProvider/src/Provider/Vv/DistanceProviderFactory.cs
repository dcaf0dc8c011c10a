using Cyritia.Main.Server.Interfaces.Gis;

namespace Cyritia.Main.GisProvider.Provider.Vv
{
    /// <summary>Factory for <see cref="DistanceProvider"/>.
    /// </summary>
    public class DistanceProviderFactory : IDistanceProviderFactory
    {
        private readonly IVv _distanceCalcutator;

        /// <param name="distanceCalcutator"><see cref="IVv"/></param>
        public DistanceProviderFactory(IVv distanceCalcutator)
        {
            _distanceCalcutator = distanceCalcutator;
        }

        /// <summary>
        /// Factory method for <see cref="DistanceProvider"/>
        /// </summary>
        /// <param name="OFF_Id">OFF_Id</param>
        /// <returns>DistanceProvider</returns>
        public DistanceProvider Create(int OFF_Id)
        {
            // Each call creates a new provider sharing the single IVv instance.
            return new DistanceProvider(_distanceCalcutator, OFF_Id);
        }
    }
}
