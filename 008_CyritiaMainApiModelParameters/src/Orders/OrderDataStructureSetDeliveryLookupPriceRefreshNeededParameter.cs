/*
 * Holds OFF_Id and DEL_Id, two integers that default to 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSetDeliveryLookupPriceRefreshNeededParameter
    {
        public int OFF_Id { get; set; }
        public int DEL_Id { get; set; }
    }
}
