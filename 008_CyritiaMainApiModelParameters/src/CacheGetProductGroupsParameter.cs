/*
 * Carries two settable integer properties, OFF_Id and PRG_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetProductGroupsParameter
    {
        public int OFF_Id { get; set; }
        public int PRG_Id { get; set; }
    }
}
