/*
 * Builds a FerriesViewModel on top of an existing DispatchViewModel.
 */
namespace Cyritia.Main.Order.DispatchV2;

public interface IFerriesViewModelFactory
{
	FerriesViewModel Create(DispatchViewModel dispatchViewModel);
}
