/*
 * Carries an int OFF_Id plus an OSS_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetOrderCheckSettingSearchesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? OSS_Ids { get; set; }
    }
}
