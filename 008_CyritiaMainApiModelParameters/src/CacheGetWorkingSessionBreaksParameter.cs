/*
 * Carries three ints, OFF_Id, WSE_Id and WSB_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetWorkingSessionBreaksParameter
    {
        public int OFF_Id { get; set; }
        public int WSE_Id { get; set; }
        public int WSB_Id { get; set; }
    }
}
