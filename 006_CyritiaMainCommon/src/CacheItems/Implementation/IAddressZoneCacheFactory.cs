/*
 * Creates an address zone cache through a parameterless factory method.
 */
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.Implementation;

public interface IAddressZoneCacheFactory
{
    AddressZoneCache Create();
}
