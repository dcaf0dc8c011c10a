/*
 * Builds a ResourceList on top of an existing DispatchViewModel.
 */
namespace Cyritia.Main.Order.DispatchV2;

public interface IResourceListFactory
{
	ResourceList Create(DispatchViewModel dispatchViewModel);
}
