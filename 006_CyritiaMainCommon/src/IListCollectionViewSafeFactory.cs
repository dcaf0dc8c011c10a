/*
 * Creates a typed ListCollectionViewSafe, either with no source or over an ObservableCollectionEx.
 */
namespace Cyritia.Main.Common
{
  public interface IListCollectionViewSafeFactory
  {
    ListCollectionViewSafe<T> Create<T>();
    ListCollectionViewSafe<T> Create<T>(ObservableCollectionEx<T> list);
  }
}
