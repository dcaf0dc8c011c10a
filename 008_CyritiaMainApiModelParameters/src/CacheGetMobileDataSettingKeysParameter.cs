/*
 * Carries two settable integer properties, OFF_Id and MSK_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetMobileDataSettingKeysParameter
    {
        public int OFF_Id { get; set; }
        public int MSK_Id { get; set; }
    }
}
