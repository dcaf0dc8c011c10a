/*
 * Creates CorrectionCreditingUnit instances, handing each its logger, its cache and this factory
 * itself, so copies made through an instance come from the same factory.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data
{
    public class CorrectionCreditingUnitFactory : ICorrectionCreditingUnitFactory
    {
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly ICache _cache;
        public CorrectionCreditingUnitFactory(ICyritiaLogger cyritiaLogger, ICache cache)
        {
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
        }

        public CorrectionCreditingUnit Create()
        {
            // Goes through the constructor that always throws, so this overload never returns an
            // instance.
            return new CorrectionCreditingUnit(_cyritiaLogger, this, _cache);
        }

        public CorrectionCreditingUnit Create(Delivery parent, DeliveryCorrection correction = null, Model.Order.CorrectionCreditingUnit model = null)
        {
            return new CorrectionCreditingUnit(_cyritiaLogger, this, _cache, parent, correction, model);
        }

    }
}
