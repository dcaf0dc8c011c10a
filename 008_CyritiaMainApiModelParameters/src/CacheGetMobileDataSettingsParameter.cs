/*
 * Carries two ints, OFF_Id and a single MSE_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetMobileDataSettingsParameter
    {
        public int OFF_Id { get; set; }
        public int MSE_Id { get; set; }
    }
}
