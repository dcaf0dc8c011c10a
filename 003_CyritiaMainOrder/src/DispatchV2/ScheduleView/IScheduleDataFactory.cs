/*
 * Declares how ScheduleData is built from a DispatchViewModel and its nested DataSource value.
 */
namespace Cyritia.Main.Order.DispatchV2.ScheduleView
{
    public interface IScheduleDataFactory
    {
        ScheduleData Create(
            DispatchViewModel dispatchViewModel,
            DispatchViewModel.DataSource dataSource);
    }
}
