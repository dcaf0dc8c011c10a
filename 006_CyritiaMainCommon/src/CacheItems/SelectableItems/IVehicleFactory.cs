/*
 * Declares creation of a Vehicle, either empty or from a cache model.
 */
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public interface IVehicleFactory
{
    public Vehicle Create();
    public Vehicle Create(Model.Cache.Vehicle model);
}
