// Base clase for dispatch communication

using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Order.DispatchV2.Action
{
    public abstract class Messaging
    {
        protected readonly INotificationRequestQueueSender _notificationRequestQueueSender;

        /// <summary>
        /// Every derived action sends its data-source container through here. sendDirectly defaults
        /// to true, and the sender's boolean is returned unchanged, so subclasses can either return
        /// it or ignore it.
        /// </summary>
        protected bool UpdateResult(DataContainer data, bool sendDirectly = true)
        {
            return _notificationRequestQueueSender.UpdateResult(data, sendDirectly);
        }

        public Messaging(INotificationRequestQueueSender notificationRequestQueueSender)
        {
            _notificationRequestQueueSender = notificationRequestQueueSender;
        }
    }
}
