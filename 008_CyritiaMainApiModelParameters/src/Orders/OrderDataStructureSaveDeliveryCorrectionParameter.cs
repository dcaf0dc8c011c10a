/*
 * Wraps a single DeliveryCorrection in dco; unlike most parameters here, it has no OFF_Id.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSaveDeliveryCorrectionParameter
    {
        public DeliveryCorrection dco { get; set; }
    }
}
