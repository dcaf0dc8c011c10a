/*
 * Pairs the integer keys OFF_Id and ROU_Id in one object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class AutoDispatchGetRouteModelParameter
    {
        public int OFF_Id { get; set; }
        public int ROU_Id { get; set; }
    }
}
