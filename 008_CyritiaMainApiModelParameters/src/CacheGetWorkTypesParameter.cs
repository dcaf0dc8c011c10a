/*
 * Carries two settable integer properties, OFF_Id and WOT_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetWorkTypesParameter
    {
        public int OFF_Id { get; set; }
        public int WOT_Id { get; set; }
    }
}
