/*
 * Carries two ints, OFF_Id and a single TFR_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetTimeFailureReasonsParameter
    {
        public int OFF_Id { get; set; }
        public int TFR_Id { get; set; }
    }
}
