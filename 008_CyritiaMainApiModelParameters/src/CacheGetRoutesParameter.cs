/*
 * Carries an int OFF_Id plus a ROU_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetRoutesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? ROU_Ids { get; set; }
    }
}
