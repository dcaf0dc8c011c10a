/*
 * Carries OFF_Id and ROG_Id, plus ROG_Active, a flag that defaults to false when omitted.
 */
using NodaTime;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class RouteGroupSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int ROG_Id { get; set; }
        public bool ROG_Active { get; set; }
    }
}
