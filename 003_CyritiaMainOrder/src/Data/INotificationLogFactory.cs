/*
 * Yields a NotificationLog. Its optional model comes from Model.Specialized, not from Model.Order.
 */
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Specialized;

namespace Cyritia.Main.Order.Data;

public interface INotificationLogFactory
{
	NotificationLog Create();

	NotificationLog Create(Delivery parent, Model.Specialized.NotificationLog? model = null);
}
