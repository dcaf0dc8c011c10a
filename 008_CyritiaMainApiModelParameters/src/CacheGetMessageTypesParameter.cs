/*
 * Carries two settable integer properties, OFF_Id and MET_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetMessageTypesParameter
    {
        public int OFF_Id { get; set; }
        public int MET_Id { get; set; }
    }
}
