/*
 * Holds OFF_Id and DAM_Id, two integers that default to 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetDamageParameter
    {
        public int OFF_Id { get; set; }

        public int DAM_Id { get; set; }
    }
}
