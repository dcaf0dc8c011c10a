/*
 * Declares how a ConsignmentsViewModel is created under a parent DispatchViewModel.
 */
namespace Cyritia.Main.Order.DispatchV2.ConsignmentsView
{
    public interface IConsignmentsViewModelFactory
    {
        ConsignmentsViewModel Create(
            DispatchViewModel parent);
    }
}
