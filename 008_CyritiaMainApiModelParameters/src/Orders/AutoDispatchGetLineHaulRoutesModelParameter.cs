/*
 * Holds OFF_Id, a NodaTime LocalDate and the int instanceDays; unlike the direct-routes parameter
 * it has no address fields.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class AutoDispatchGetLineHaulRoutesModelParameter
    {
        public int OFF_Id { get; set; }
        public LocalDate ROU_Date { get; set; }
        public int instanceDays { get; set; }
    }
}
