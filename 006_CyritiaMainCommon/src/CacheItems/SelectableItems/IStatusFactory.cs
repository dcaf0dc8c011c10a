/*
 * Declares creation of a Status, either empty or from a cache model.
 */
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public interface IStatusFactory
{
    public Status Create();
    public Status Create(Model.Cache.Status model);
}
