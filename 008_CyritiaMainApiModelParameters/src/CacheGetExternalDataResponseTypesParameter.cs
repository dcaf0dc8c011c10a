/*
 * Carries two settable integer properties, OFF_Id and ERT_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetExternalDataResponseTypesParameter
    {
        public int OFF_Id { get; set; }
        public int ERT_Id { get; set; }
    }
}
