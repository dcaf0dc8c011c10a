/*
 * Holds OFF_Id, OSC_Id and a NodaTime LocalDate, the same shape as the amount parameter.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class ObjectScheduleMarkAsGeneratedParameter
    {
        public int OFF_Id { get; set; }
        public int OSC_Id { get; set; }
        public LocalDate localDate { get; set; }
    }
}
