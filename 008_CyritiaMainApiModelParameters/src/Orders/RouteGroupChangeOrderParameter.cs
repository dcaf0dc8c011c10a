/*
 * Carries OFF_Id and ROG_Id, plus an Up flag that is false unless set.
 */
using NodaTime;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class RouteGroupChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int ROG_Id { get; set; }
        public bool Up { get; set; }
    }
}
