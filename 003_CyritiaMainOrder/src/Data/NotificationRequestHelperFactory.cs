/*
 * Creates a new NotificationRequestHelper on every Create call, and each helper shares the cache
 * this factory received.
 */
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.Data
{
    public class NotificationRequestHelperFactory : INotificationRequestHelperFactory
    {
        private readonly ICache _cache;

        public NotificationRequestHelperFactory(ICache cache)
        {
            _cache = cache;
        }

        public NotificationRequestHelper Create()
        {
            return new NotificationRequestHelper(_cache);
        }
    }
}
