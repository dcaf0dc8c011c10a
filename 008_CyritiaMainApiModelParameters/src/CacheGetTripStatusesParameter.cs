/*
 * Carries two ints, OFF_Id and a single TST_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetTripStatusesParameter
    {
        public int OFF_Id { get; set; }
        public int TST_Id { get; set; }
    }
}
