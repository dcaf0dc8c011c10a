/*
 * Carries OFF_Id and POL_Id as settable integers that start at 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetPositionParameter
    {
        public int OFF_Id { get; set; }
        public int POL_Id { get; set; }
    }
}
