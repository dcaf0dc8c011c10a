/*
 * Carries an int OFF_Id plus two lists, USR_Ids and UOS_Ids, either possibly null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetUserOfficeSettingsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? USR_Ids { get; set; }
        public List<int>? UOS_Ids { get; set; }
    }
}
