/*
 * Carries two ints, OFF_Id and a single MOT_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetMobileDeviceTypesParameter
    {
        public int OFF_Id { get; set; }
        public int MOT_Id { get; set; }
    }
}
