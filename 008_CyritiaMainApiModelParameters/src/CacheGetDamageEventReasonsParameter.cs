/*
 * Plain parameter holder: an OFF_Id and a single DER_Id, which defaults to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetDamageEventReasonsParameter
    {
        public int OFF_Id { get; set; }
        public int DER_Id { get; set; }
    }
}
