/*
 * Creates HeaderDeliverOption objects for a header and an (OFF_Id, DEO_Id) pair, passing on the
 * cache given at construction so every instance it makes shares that cache.
 */
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.ReportData.Invoices
{
    public class HeaderDeliverOptionFactory : IHeaderDeliverOptionFactory
    {
        private readonly ICache _cache;

        public HeaderDeliverOptionFactory(ICache cache)
        {
            _cache = cache;
        }

        public HeaderDeliverOption Create(Header h, int OFF_Id, int DEO_Id)
        {
            HeaderDeliverOption result = new(_cache, h, OFF_Id, DEO_Id);

            return result;
        }
    }
}
