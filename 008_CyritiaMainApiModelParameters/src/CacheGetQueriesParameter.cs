/*
 * Carries an int OFF_Id plus a QUE_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetQueriesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? QUE_Ids { get; set; }
    }
}
