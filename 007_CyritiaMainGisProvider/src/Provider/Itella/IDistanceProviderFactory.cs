/*
 * Creates this namespace's DistanceProvider for the given OFF_Id.
 */
namespace Cyritia.Main.GisProvider.Provider.Itella
{
    public interface IDistanceProviderFactory
    {
        DistanceProvider Create(int OFF_Id);
    }
}
