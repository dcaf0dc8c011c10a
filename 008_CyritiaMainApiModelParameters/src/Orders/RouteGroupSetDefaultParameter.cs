/*
 * Holds OFF_Id and ROG_Id, two integers that default to 0.
 */
using NodaTime;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class RouteGroupSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int ROG_Id { get; set; }
    }
}
