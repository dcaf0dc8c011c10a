/*
 * Holds OFF_Id and a falling flag that is false by default; there is no ROG_Id.
 */
using NodaTime;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class RouteGroupChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }
}
