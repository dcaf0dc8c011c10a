/*
 * Holds the OFF_Id and CPN_Id pair, both 0 unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerProjectNumberCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int CPN_Id { get; set; }
    }
}
