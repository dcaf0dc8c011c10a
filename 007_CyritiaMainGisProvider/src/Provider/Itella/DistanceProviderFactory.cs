/*
 * Builds Itella distance providers that share one injected IItella calculator, each bound to the
 * OFF_Id passed to Create.
 */
using Cyritia.Main.Server.Interfaces.Gis;

namespace Cyritia.Main.GisProvider.Provider.Itella;

public class DistanceProviderFactory : IDistanceProviderFactory
{
    private readonly IItella _distanceCalcutator;

    public DistanceProviderFactory(IItella distanceCalcutator)
    {
        _distanceCalcutator = distanceCalcutator;
    }

    public DistanceProvider Create(int OFF_Id)
    {
        return new DistanceProvider(_distanceCalcutator, OFF_Id);
    }
}
