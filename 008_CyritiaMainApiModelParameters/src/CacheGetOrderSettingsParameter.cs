/*
 * Carries an int OFF_Id plus an OSE_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetOrderSettingsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? OSE_Ids { get; set; }
    }
}
