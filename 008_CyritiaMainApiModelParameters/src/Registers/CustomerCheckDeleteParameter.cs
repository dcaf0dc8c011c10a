/*
 * Holds the OFF_Id and CUS_Id pair, both defaulting to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int CUS_Id { get; set; }
    }
}
