/*
 * Holds OFF_Id with a NodaTime LocalTime and a LocalDate, kept as separate fields.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class ObjectScheduleGetAllAutoScheduledOrdersParameter
    {
        public int OFF_Id { get; set; }
        public LocalTime localTime { get; set; }
        public LocalDate localDate { get; set; }
    }
}
