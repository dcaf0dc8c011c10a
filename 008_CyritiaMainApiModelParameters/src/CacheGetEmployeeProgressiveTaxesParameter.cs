/*
 * Plain parameter holder: an OFF_Id and two optional, nullable id lists, EMP_Ids and EPT_Ids,
 * which can be set independently.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetEmployeeProgressiveTaxesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? EMP_Ids { get; set; }
        public List<int>? EPT_Ids { get; set; }
    }
}
