/*
 * Builds a ResourceListViewModel on top of an existing DispatchViewModel.
 */
namespace Cyritia.Main.Order.DispatchV2;

public interface IResourceListViewModelFactory
{
	ResourceListViewModel Create(DispatchViewModel dispatchViewModel);
}
