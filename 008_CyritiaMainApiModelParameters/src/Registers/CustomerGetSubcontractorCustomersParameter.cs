/*
 * Holds the OFF_Id and SCO_Id pair, both defaulting to 0 when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerGetSubcontractorCustomersParameter
    {
        public int OFF_Id { get; set; }
        public int SCO_Id { get; set; }
    }
}
