/*
 * Builds an ETAOverviewViewModel on top of an existing DispatchViewModel.
 */
namespace Cyritia.Main.Order.DispatchV2;

public interface IETAOverviewViewModelFactory
{
	ETAOverviewViewModel Create(DispatchViewModel dispatchViewModel);
}
