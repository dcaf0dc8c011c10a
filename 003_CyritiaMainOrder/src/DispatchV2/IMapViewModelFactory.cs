/*
 * Builds a MapViewModel from a DispatchViewModel. The initialize flag defaults to false.
 */
namespace Cyritia.Main.Order.DispatchV2;

public interface IMapViewModelFactory
{
	MapViewModel Create(DispatchViewModel dispatchViewModel, bool initialize = false);
}
