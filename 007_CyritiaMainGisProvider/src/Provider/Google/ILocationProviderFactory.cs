/*
 * Creates this namespace's LocationProvider from an access key string.
 */
namespace Cyritia.Main.GisProvider.Provider.Google
{
    public interface ILocationProviderFactory
    {
        LocationProvider Create(string accessKey);
    }
}
