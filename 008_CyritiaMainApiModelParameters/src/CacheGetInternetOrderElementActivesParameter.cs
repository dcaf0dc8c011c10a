/*
 * Carries two settable integer properties, OFF_Id and IOA_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetInternetOrderElementActivesParameter
    {
        public int OFF_Id { get; set; }
        public int IOA_Id { get; set; }
    }
}
