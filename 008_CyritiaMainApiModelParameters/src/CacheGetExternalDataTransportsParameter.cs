/*
 * Carries two settable integer properties, OFF_Id and ETP_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetExternalDataTransportsParameter
    {
        public int OFF_Id { get; set; }
        public int ETP_Id { get; set; }
    }
}
