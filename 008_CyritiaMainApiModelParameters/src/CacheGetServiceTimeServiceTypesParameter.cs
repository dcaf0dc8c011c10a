/*
 * Carries three ints, OFF_Id, PST_Id and STP_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetServiceTimeServiceTypesParameter
    {
        public int OFF_Id { get; set; }
        public int PST_Id { get; set; }
        public int STP_Id { get; set; }
    }
}
