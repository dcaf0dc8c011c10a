/*
 * Carries four settable integer properties, OFF_Id, PST_Id, STG_Id and PSM_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceServiceTimesParameter
    {
        public int OFF_Id { get; set; }
        public int PST_Id { get; set; }
        public int STG_Id { get; set; }
        public int PSM_Id { get; set; }
    }
}
