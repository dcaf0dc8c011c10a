/*
 * Holds the OFF_Id and SUP_Id pair, both defaulting to 0 when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerGetSupplierCustomersParameter
    {
        public int OFF_Id { get; set; }
        public int SUP_Id { get; set; }
    }
}
