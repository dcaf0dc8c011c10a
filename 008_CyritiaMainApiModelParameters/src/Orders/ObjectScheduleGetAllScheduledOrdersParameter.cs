/*
 * Holds OFF_Id and one NodaTime LocalDate named theDate.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class ObjectScheduleGetAllScheduledOrdersParameter
    {
        public int OFF_Id { get; set; }
        public LocalDate theDate { get; set; }
    }
}
