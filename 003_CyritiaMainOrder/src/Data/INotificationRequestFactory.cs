/*
 * Yields a NotificationRequest, either parameterless or bound to a parent Delivery with an
 * optional model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface INotificationRequestFactory
{
	NotificationRequest Create();

	NotificationRequest Create(Delivery parent, Model.Order.NotificationRequest? model = null);
}
