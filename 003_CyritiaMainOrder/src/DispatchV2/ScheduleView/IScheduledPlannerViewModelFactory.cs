/*
 * Declares how a ScheduledPlannerViewModel is created for a DispatchViewModel.
 */
namespace Cyritia.Main.Order.DispatchV2.ScheduleView
{
    public interface IScheduledPlannerViewModelFactory
    {
        ScheduledPlannerViewModel Create(
            DispatchViewModel dispatchViewModel);
    }
}
