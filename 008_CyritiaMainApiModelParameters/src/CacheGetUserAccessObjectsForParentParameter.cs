/*
 * Carries two settable integer properties, OFF_Id and USR_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetUserAccessObjectsForParentParameter
    {
        public int OFF_Id { get; set; }
        public int USR_Id { get; set; }
    }
}
