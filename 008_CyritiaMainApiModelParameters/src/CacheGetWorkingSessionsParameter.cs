/*
 * Carries two ints, OFF_Id and a single WSE_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetWorkingSessionsParameter
    {
        public int OFF_Id { get; set; }
        public int WSE_Id { get; set; }
    }
}
