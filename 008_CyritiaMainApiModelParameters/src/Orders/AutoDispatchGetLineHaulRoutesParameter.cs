/*
 * Holds OFF_Id, a NodaTime LocalDate ROU_Date and an instanceDays integer.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class AutoDispatchGetLineHaulRoutesParameter
    {
        public int OFF_Id { get; set; }
        public NodaTime.LocalDate ROU_Date { get; set; }
        public int instanceDays { get; set; }
    }
}
