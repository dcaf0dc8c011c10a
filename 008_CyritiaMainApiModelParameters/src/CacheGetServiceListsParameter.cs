/*
 * Carries an int OFF_Id plus a SEL_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetServiceListsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? SEL_Ids { get; set; }
    }
}
