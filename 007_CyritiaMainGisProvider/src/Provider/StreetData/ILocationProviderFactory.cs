/*
 * Creates this namespace's LocationProvider, either without arguments or for one OFF_Id.
 */
namespace Cyritia.Main.GisProvider.Provider.StreetData
{
    public interface ILocationProviderFactory
    {
        LocationProvider Create();
        LocationProvider Create(int OFF_Id);
    }
}
