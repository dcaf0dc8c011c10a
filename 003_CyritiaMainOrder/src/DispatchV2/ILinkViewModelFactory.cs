/*
 * Builds a LinkViewModel on top of an existing DispatchViewModel.
 */
namespace Cyritia.Main.Order.DispatchV2;

public interface ILinkViewModelFactory
{
	LinkViewModel Create(DispatchViewModel dispatchViewModel);
}
