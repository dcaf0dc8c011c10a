/*
 * Pairs OFF_Id with RES_Id as two settable ints, each zero when left unset.
 */
using Cyritia.Main.Api.Model.Models;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class ResourcePositionScheduleGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int RES_Id { get; set; }
    }
}
