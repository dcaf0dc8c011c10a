/*
 * Builds a RouteListViewModel on top of an existing DispatchViewModel.
 */
namespace Cyritia.Main.Order.DispatchV2;

public interface IRouteListViewModelFactory
{
	RouteListViewModel Create(DispatchViewModel dispatchViewModel);
}
