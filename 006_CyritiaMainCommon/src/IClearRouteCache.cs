/*
 * Exposes one parameterless method that clears a route cache.
 */
namespace Cyritia.Main.Common
{
    public interface IClearRouteCache
    {
        void ClearCache();
    }
}
