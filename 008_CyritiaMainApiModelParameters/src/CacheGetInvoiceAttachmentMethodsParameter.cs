/*
 * Carries two ints, OFF_Id and a single IAM_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetInvoiceAttachmentMethodsParameter
    {
        public int OFF_Id { get; set; }
        public int IAM_Id { get; set; }
    }
}
