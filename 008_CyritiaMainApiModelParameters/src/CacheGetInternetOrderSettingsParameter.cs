/*
 * Carries an int OFF_Id plus an IOS_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetInternetOrderSettingsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? IOS_Ids { get; set; }
    }
}
