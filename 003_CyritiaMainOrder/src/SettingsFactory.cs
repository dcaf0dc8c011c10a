/*
 * Factory that gives the shared cache to each new Settings instance it creates.
 */
namespace Cyritia.Main.Order;

using Cyritia.Main.Common;

public class SettingsFactory : ISettingsFactory
{
    private readonly ICache _cache;

    public SettingsFactory(ICache cache)
    {
        _cache = cache;
    }

    public Settings Create()
    {
        return new Settings(_cache);
    }
}
