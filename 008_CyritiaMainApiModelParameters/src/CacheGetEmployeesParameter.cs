/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of EMP_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetEmployeesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? EMP_Ids { get; set; }
    }
}
