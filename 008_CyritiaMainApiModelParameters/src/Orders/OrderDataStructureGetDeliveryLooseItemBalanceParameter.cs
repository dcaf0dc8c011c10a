/*
 * Carries OFF_Id and DLB_Id as two integers that are 0 unless assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetDeliveryLooseItemBalanceParameter
    {
        public int OFF_Id { get; set; }

        public int DLB_Id { get; set; }
    }
}
