/*
 * Carries an int OFF_Id plus a HUB_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetHubsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? HUB_Ids { get; set; }
    }
}
