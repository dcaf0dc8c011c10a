/*
 * Carries an int OFF_Id plus an MRT_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetMasterResourceTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? MRT_Ids { get; set; }
    }
}
