/*
 * Generic Create<T>, whose element type is chosen at each call site.
 */
namespace Cyritia.Main.Order.DispatchV2;

public interface IOfficeAndIdLookupObservableCollectionFactory
{
	OfficeAndIdLookupObservableCollection<T> Create<T>();
}
