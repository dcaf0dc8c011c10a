/*
 * Carries two settable integer properties, OFF_Id and NOT_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetNotificationTypesParameter
    {
        public int OFF_Id { get; set; }
        public int NOT_Id { get; set; }
    }
}
