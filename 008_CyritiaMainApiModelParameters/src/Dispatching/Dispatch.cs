/*
 * Two single-record request shapes, keyed by OFF_Id plus either DEL_Id or POL_Id.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Dispatching
{
    public class DispatchV2GetSingleDeliveryParameter
    {
        public int OFF_Id { get; set; }
        public int DEL_Id { get; set; }
        /// <summary>
        /// A bool defaults to false, so an omitted value is sent as false.
        /// </summary>
        public bool increaseUpdateCounter { get; set; }
    }

    public class DispatchV2GetSinglePositionLogParameter
    {
        public int OFF_Id { get; set; }
        public int POL_Id { get; set; }
    }
}
