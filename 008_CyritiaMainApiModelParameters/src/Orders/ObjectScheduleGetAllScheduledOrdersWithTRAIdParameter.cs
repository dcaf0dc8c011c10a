/*
 * Holds OFF_Id, a NodaTime LocalDate and TRA_Id; otherwise it matches the scheduled-orders
 * parameter.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class ObjectScheduleGetAllScheduledOrdersWithTRAIdParameter
    {
        public int OFF_Id { get; set; }
        public LocalDate theDate { get; set; }
        public int TRA_Id { get; set; }
    }
}
