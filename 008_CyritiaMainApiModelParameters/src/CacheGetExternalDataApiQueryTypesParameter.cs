/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of EDA_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetExternalDataApiQueryTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? EDA_Ids { get; set; }
    }
}
