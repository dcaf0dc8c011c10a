/*
 * Plain parameter holder: an OFF_Id and a single ECF_Id, which defaults to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetExternalDataConverterFileTypesParameter
    {
        public int OFF_Id { get; set; }
        public int ECF_Id { get; set; }
    }
}
