/*
 * Holds only OFF_Id, an integer that defaults to 0.
 */
using NodaTime;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class RouteGroupGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
}
