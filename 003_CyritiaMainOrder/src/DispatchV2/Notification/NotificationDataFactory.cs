/*
 * Creates NotificationData objects that carry this factory's logger, either empty or read from a
 * DataRow; the DataRow form can return an object with Success false.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Order.DispatchV2.Notification
{
    public class NotificationDataFactory : INotificationDataFactory
    {
        private readonly ICyritiaLogger _cyritiaLogger;

        public NotificationDataFactory(ICyritiaLogger cyritiaLogger)
        {
            this._cyritiaLogger = cyritiaLogger;
        }

        public NotificationData Create()
        {
            return new NotificationData(_cyritiaLogger);
        }

        public NotificationData Create(DataRow dr)
        {
            return new NotificationData(_cyritiaLogger, dr);
        }
    }
}
