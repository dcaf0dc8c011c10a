/*
 * Holds OFF_Id, OSC_Id and a NodaTime LocalDate named date.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class ObjectScheduleGetScheduledOrdersAmountParameter
    {
        public int OFF_Id { get; set; }
        public int OSC_Id { get; set; }
        public LocalDate date { get; set; }
    }
}
