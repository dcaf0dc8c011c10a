/*
 * Holds only an OFF_Id integer, which is 0 when not assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerGetCustomerLookUpForImportServiceParameter
    {
        public int OFF_Id { get; set; }
    }
}
