/*
 * Holds OFF_Id and PAS_Id as settable integers that start at 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderCheckDeleteAddServiceParameter
    {
        public int OFF_Id { get; set; }

        public int PAS_Id { get; set; }
    }
}
