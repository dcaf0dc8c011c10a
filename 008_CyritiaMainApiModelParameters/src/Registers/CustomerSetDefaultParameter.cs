/*
 * Holds the OFF_Id and CUS_Id pair, both defaulting to 0 when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int CUS_Id { get; set; }
    }
}
