/*
 * Pairs OFF_Id with a fully qualified Cyritia.Main.Model.Order.Lock held in mod, null until
 * assigned.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureSaveLockParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj structure
    public Cyritia.Main.Model.Order.Lock mod { get; set; }
}
