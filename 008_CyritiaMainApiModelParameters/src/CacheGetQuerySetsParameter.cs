/*
 * Carries an int OFF_Id plus a QUS_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetQuerySetsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? QUS_Ids { get; set; }
    }
}
