/*
 * Carries two ints, OFF_Id and a single INP_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetInvoicePeriodsParameter
    {
        public int OFF_Id { get; set; }
        public int INP_Id { get; set; }
    }
}
