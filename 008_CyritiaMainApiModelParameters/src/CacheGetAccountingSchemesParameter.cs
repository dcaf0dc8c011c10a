/*
 * Carries an OFF_Id integer plus an ASC_Ids integer list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetAccountingSchemesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? ASC_Ids { get; set; }
    }
}
