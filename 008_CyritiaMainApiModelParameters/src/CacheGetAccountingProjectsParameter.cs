/*
 * Carries an OFF_Id integer plus an APR_Ids integer list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetAccountingProjectsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? APR_Ids { get; set; }
    }
}
