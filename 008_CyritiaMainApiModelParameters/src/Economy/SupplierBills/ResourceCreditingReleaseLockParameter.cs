/*
 * Carries OFF_Id and SessionGuid, held as a string rather than a Guid, so no parsing happens on
 * assignment.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class ResourceCreditingReleaseLockParameter
    {
        public int OFF_Id { get; set; }
        public string SessionGuid { get; set; }
    }
}
