/*
 * Carries an int OFF_Id plus an ICC_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetInterCompanyCodesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? ICC_Ids { get; set; }
    }
}
