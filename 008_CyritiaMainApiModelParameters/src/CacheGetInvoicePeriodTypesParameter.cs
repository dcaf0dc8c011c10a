/*
 * Carries two settable integer properties, OFF_Id and IPT_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetInvoicePeriodTypesParameter
    {
        public int OFF_Id { get; set; }
        public int IPT_Id { get; set; }
    }
}
