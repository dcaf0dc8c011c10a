/*
 * Carries an int OFF_Id plus an STG_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetServiceTimeGroupsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? STG_Ids { get; set; }
    }
}
