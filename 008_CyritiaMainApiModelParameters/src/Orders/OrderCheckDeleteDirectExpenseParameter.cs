/*
 * Carries OFF_Id and DEX_Id, two plain integers that are 0 unless assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderCheckDeleteDirectExpenseParameter
    {
        public int OFF_Id { get; set; }

        public int DEX_Id { get; set; }
    }
}
