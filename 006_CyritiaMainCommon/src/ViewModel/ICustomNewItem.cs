/*
 * CreateNew returns the item as a plain object, so callers have to cast it.
 */
namespace Cyritia.Main.Common.ViewModel
{
    public interface ICustomNewItem
    {
        object CreateNew();
    }
}
