/*
 * Creates a ConsignmentInformation either from a consignment Delivery or from its model-layer
 * counterpart.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data
{
    public interface IConsignmentInformationFactory
    {
        ConsignmentInformation Create(Delivery consignment);
        ConsignmentInformation Create(Model.Order.ConsignmentInformation model);
    }
}
