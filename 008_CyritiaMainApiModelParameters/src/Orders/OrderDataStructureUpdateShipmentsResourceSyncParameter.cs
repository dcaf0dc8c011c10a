/*
 * Wraps a list of UpdateShipmentsResourceSyncParameters; parameters stays null until assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureUpdateShipmentsResourceSyncParameter
{
    public List<UpdateShipmentsResourceSyncParameters> parameters { get; set; }
}
