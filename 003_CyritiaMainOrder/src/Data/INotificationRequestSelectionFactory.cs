/*
 * Yields a NotificationRequestSelection through three overloads: parameterless, parent with an
 * optional model, or parent with a NOG_NotificationTrigger and an int id. With only a parent
 * argument, the call resolves to the optional-model form.
 */
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.Data;

public interface INotificationRequestSelectionFactory
{
	NotificationRequestSelection Create();

	NotificationRequestSelection Create(Delivery parent, Model.Order.NotificationRequestSelection? model = null);

	NotificationRequestSelection Create(Delivery parent, NOG_NotificationTrigger trigger, int id);
}
