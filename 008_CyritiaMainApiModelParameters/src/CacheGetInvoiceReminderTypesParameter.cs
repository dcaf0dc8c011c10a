/*
 * Carries two ints, OFF_Id and a single IRT_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetInvoiceReminderTypesParameter
    {
        public int OFF_Id { get; set; }
        public int IRT_Id { get; set; }
    }
}
