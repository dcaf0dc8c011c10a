/*
 * Resolves an instance of the type argument T through one generic method.
 */
namespace Cyritia.Main.Common.CacheItems
{
  public interface ICacheItemsFactory
  {
    T Get<T>();
  }
}
