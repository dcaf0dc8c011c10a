/*
 * Carries an int OFF_Id plus an STS_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetStatussParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? STS_Ids { get; set; }
    }
}
