/*
 * Holds OFF_Id and a dateFrom and dateTo pair of NodaTime LocalDate values; both are non-nullable
 * and hold the struct default when unset.
 */
using Cyritia.Main.Model;
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class ResourcePositionScheduleGetAllParameter
    {
        public int OFF_Id { get; set; }

        public LocalDate dateFrom { get; set; }

        public LocalDate dateTo { get; set; }
    }
}
