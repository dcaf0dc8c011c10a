/*
 * Holds OFF_Id and CPN_Id as plain integers that default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerProjectNumberDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int CPN_Id { get; set; }
    }
}
