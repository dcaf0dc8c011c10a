/*
 * Declares how a FilterViewModel is created for a given DispatchViewModel.
 */
namespace Cyritia.Main.Order.DispatchV2.Filter
{
    public interface IFilterViewModelFactory
    {
        FilterViewModel Create(DispatchViewModel dispatchViewModel);
    }
}
