/*
 * Creates an ItemList for a data item type and takes no arguments.
 */
namespace Cyritia.Main.Common.CacheItems.Implementation;

public interface IItemListFactory
{
    ItemList<T> Create<T>() where T : DataItem;
}
