/*
 * Carries two settable integer properties, OFF_Id and FMG_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetFreeTextMessageGroupsParameter
    {
        public int OFF_Id { get; set; }
        public int FMG_Id { get; set; }
    }
}
