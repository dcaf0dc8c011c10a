/*
 * Builds PriceInfo objects on demand, giving each new instance the cache this factory received in
 * its constructor, so callers never pass the cache themselves.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Order.Data;
using System.Diagnostics.CodeAnalysis;

namespace Cyritia.Main.Order.AccountPreview
{
    public class PriceInfoFactory : IPriceInfoFactory
    {
        readonly ICache _cache;
        public PriceInfoFactory(ICache cache)
        {
            _cache = cache;
        }

        public PriceInfo Create()
        {
            return new PriceInfo(_cache);
        }
    }
}
