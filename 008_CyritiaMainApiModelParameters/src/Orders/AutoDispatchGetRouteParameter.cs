/*
 * Holds OFF_Id and ROU_Id, both non-nullable integers defaulting to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class AutoDispatchGetRouteParameter
    {
        public int OFF_Id { get; set; }

        public int ROU_Id { get; set; }
    }
}
