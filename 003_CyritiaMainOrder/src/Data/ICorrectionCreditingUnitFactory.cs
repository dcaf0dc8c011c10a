/*
 * Creates a CorrectionCreditingUnit either empty or under a Delivery, with an optional
 * DeliveryCorrection and an optional model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data
{
    public interface ICorrectionCreditingUnitFactory
    {
        CorrectionCreditingUnit Create();
        CorrectionCreditingUnit Create(Delivery parent, DeliveryCorrection correction = null!, Model.Order.CorrectionCreditingUnit model = null!);
    }
}
