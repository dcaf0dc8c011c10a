/*
 * Carries two settable integer properties, OFF_Id and EDF_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetExternalDataFormatsParameter
    {
        public int OFF_Id { get; set; }
        public int EDF_Id { get; set; }
    }
}
