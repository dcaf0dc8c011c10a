
/*
 * Creates ObjectSchedule instances in three ways: empty, from the stored order model, or from
 * cached selectable item schedule data.
 */
namespace Cyritia.Main.Order.ScheduledObjects
{
	public interface IObjectScheduleFactory
	{
		Cyritia.Main.Order.ScheduledObjects.ObjectSchedule Create();
		Cyritia.Main.Order.ScheduledObjects.ObjectSchedule Create(Cyritia.Main.Model.Order.ObjectSchedule model);
		Cyritia.Main.Order.ScheduledObjects.ObjectSchedule Create(Common.CacheItems.SelectableItems.ObjectSchedule data);
	}
}
