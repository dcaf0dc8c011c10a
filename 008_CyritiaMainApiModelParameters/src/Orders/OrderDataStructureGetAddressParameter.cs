/*
 * Holds OFF_Id and ADR_Id, two integers that default to 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetAddressParameter
    {
        public int OFF_Id { get; set; }

        public int ADR_Id { get; set; }
    }
}
