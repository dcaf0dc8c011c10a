/*
 * Declares how FilterSettings are created for a given DispatchViewModel.
 */
namespace Cyritia.Main.Order.DispatchV2.Filter
{
    public interface IFilterSettingsFactory
    {
        FilterSettings Create(DispatchViewModel dispatchViewModel);
    }
}
