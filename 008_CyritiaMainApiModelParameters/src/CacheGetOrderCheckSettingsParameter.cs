/*
 * Carries two ints, OFF_Id and a single OCS_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetOrderCheckSettingsParameter
    {
        public int OFF_Id { get; set; }
        public int OCS_Id { get; set; }
    }
}
