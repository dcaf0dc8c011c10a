/*
 * Holds OFF_Id and CUS_Id as two plain integers, each 0 until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerGetNextFreeCustomerNumberParameter
    {
        public int OFF_Id { get; set; }
        public int CUS_Id { get; set; }
    }
}
