/*
 * Carries two settable integer properties, OFF_Id and PAF_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPaymentImportFormatsParameter
    {
        public int OFF_Id { get; set; }
        public int PAF_Id { get; set; }
    }
}
