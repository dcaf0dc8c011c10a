/*
 * Declares one parameterless Create method returning a NotificationRequestHelper.
 */
namespace Cyritia.Main.Order.Data;

public interface INotificationRequestHelperFactory
{
	NotificationRequestHelper Create();
}
