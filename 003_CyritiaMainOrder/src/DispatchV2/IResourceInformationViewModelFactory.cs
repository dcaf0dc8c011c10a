/*
 * Declares one parameterless Create returning a ResourceInformationViewModel.
 */
namespace Cyritia.Main.Order.DispatchV2;

public interface IResourceInformationViewModelFactory
{
	ResourceInformationViewModel Create();
}
