/*
 * Plain parameter holder: an OFF_Id and a single ACM_Id, which defaults to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetAutoDispatchCostCalculationMethodsParameter
    {
        public int OFF_Id { get; set; }
        public int ACM_Id { get; set; }
    }
}
