/*
 * Wraps an OFF_Id and a DeliveryQuery object in mod, which is null until assigned.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureSaveDeliveryQueryParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj structure
    public DeliveryQuery mod { get; set; }
}
