/*
 * Carries two settable integer properties, OFF_Id and IOE_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetInternetOrderElementsParameter
    {
        public int OFF_Id { get; set; }
        public int IOE_Id { get; set; }
    }
}
